namespace ControllerSubModule
{
    /// <summary>
    /// DummyClass created to set an appropriate namespace for ResourcesClass like Models/Localization/LanguageResources.Designer.cs
    /// </summary>
    public class NeutralResourcesDummy
    {

    }
}
