/*
 * Runs an async delegate between ShowLoader and HideLoader on a view model, logging the command
 * title first and then logging and swallowing any exception. The two core overloads, one for Task
 * and one for Task<T>, do the work. The rest only reorder arguments or take the logger from the
 * Log property of a SeltezoViewModelBase.
 */
using Microsoft.Extensions.Logging;
using System;
using XamBasePacket.Bases;
using System.Threading.Tasks;
using QuadeMex.ViewModels;

namespace QuadeMex.Extensions
{
    public static class TaskWrapperExtensions
    {
        public static async Task WrapTaskWithLoggingDefault(this Func<Task> task, string title, ViewModelBase viewModel, ILogger log)
        {
            try
            {
                viewModel.ShowLoader();
                TrackCommand(title, log);

                // A null delegate still shows and hides the loader and logs the title, then
                // returns without doing anything.
                if (task is null)
                {
                    return;
                }

                await task();
            }
            catch (Exception ex)
            {
                log.LogError(ex, $"{viewModel?.GetType()} {title}");
            }
            finally
            {
                viewModel?.HideLoader();
            }
        }

        public static async Task<T> WrapTaskWithLoggingDefault<T>(this Func<Task<T>> task, string title, ViewModelBase viewModel, ILogger log)
        {
            try
            {
                viewModel.ShowLoader();
                TrackCommand(title, log);

                if (task is null)
                {
                    return default;
                }

                return await task();
            }
            catch (Exception ex)
            {
                log.LogError(ex, $"{viewModel?.GetType()} {title}");
                // On failure or a null delegate the result is default(T), for example null for
                // reference types or 0 for int.
                return default;
            }
            finally
            {
                viewModel?.HideLoader();
            }
        }

        /// <summary>
        /// Extension form on the view model, with the delegate passed as an argument.
        /// </summary>
        public static Task WrapTaskWithLoggingDefault(this ViewModelBase viewModel, Func<Task> taskFunc, string title, ILogger logger)
        {
            return WrapTaskWithLoggingDefault(taskFunc, title, viewModel, logger);
        }

        public static Task WrapTaskWithLoggingDefault(this Func<Task> task, string title, SeltezoViewModelBase viewModel)
        {
            return WrapTaskWithLoggingDefault(task, title, (ViewModelBase)viewModel, viewModel.Log);
        }

        public static Task<T> WrapTaskWithLoggingDefault<T>(this Func<Task<T>> task, string title, SeltezoViewModelBase viewModel)
        {
            return WrapTaskWithLoggingDefault(task, title, (ViewModelBase)viewModel, viewModel.Log);
        }

        static void TrackCommand(string title, ILogger logger)
        {
            // Removes every occurrence of "Command" from the title, so "SaveCommand" logs as
            // "Save"; a null title logs as "Unknown".
            var commandName = title != null ? title.Replace("Command", string.Empty) : "Unknown";
            logger.LogInformation(commandName, null);
        }
    }
}
