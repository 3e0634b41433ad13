namespace ControllerSubModule.Analytics
{
    /// <summary>
    /// Ключи для отправки событий в аналитику
    /// </summary>
    public static class AnalyticsKeys
    {
        /// <summary>
        /// Событие открытия страницы
        /// </summary>
        public const string ViewAppeared = nameof(ViewAppeared);

        /// <summary>
        /// Событие закрытия страницы
        /// </summary>
        public const string ViewDisappeared = nameof(ViewDisappeared);

        /// <summary>
        /// Событие совершения действия внутри приложения
        /// </summary>
        public const string Action = nameof(Action);

        /// <summary>
        /// Событие открытия приложения
        /// </summary>
        public const string AppStarted = nameof(AppStarted);
        
        /// <summary>
        /// Событие для команд
        /// </summary>
        public const string CommandExecuted = nameof(CommandExecuted);
        
        public const string Name = nameof(Name);
    }
}
