namespace QuadeMex.Enums
{
    /// <summary>
    /// Какой код ВиКлавиши копировать: серийный номер или Wiegand 26/34.
    /// </summary>
    public enum WiegandType
    {
        Unknown = 0,
        Serial,
        Wiegand26,
        Wiegand34
    }
}
