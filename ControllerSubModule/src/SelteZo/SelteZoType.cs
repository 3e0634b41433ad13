namespace ControllerSubModule.SelteZo
{
    /// <summary>
    /// Тип ключа
    /// </summary>
    public enum SelteZoType : byte
    {
        MifareClassicCard,
        VirtualCard,
        TemporaryVirtualCard
    }
}
