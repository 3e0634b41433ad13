/*
 * Exception recording the name of a permission that was not granted, exposed through
 * PermissionName.
 */
using System;

namespace QuadeMex.Exceptions
{
    public class NoPermissionException : Exception
    {
        public string PermissionName { get; }

        public NoPermissionException(string permissionName)
        {
            PermissionName = permissionName;
        }
    }
}
