/*
 * Declares an internal sealed attribute, hidden from editor listings and excluded from code
 * coverage, that can mark classes, structs, interfaces, enums, delegates and members; its two
 * boolean fields are set as named arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace ControllerSubModuleRefitInternalGenerated {
	[ExcludeFromCodeCoverage]
	[EditorBrowsable (EditorBrowsableState.Never)]
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)]
	sealed class PreserveAttribute : Attribute {
		public bool AllMembers;
		public bool Conditional;
	}
}
