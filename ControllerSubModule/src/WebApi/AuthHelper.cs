/*
 * Turns a server response that implements IErrorCodeData into a success flag and, on failure, a
 * localized message for the user. Both overloads share one decision path: a null response gives
 * false with no message, a true Status gives true, and otherwise the Error code picks an
 * ErrorResource string. The first overload passes that string to a view model's DisplayError. The
 * second queues a warning alert through Prism's page dialog service on the main thread. Each
 * overload carries its own copy of the code-to-message mapping, so a code added to only one switch
 * makes the two disagree.
 */
using ControllerSubModule.Models;
using ControllerSubModule.Resources;
using Prism.Services;
using XamBasePacket.Bases;
using Xamarin.Essentials;

namespace ControllerSubModule.WebApi
{
    public static class AuthHelper
    {
        /// <summary>
        /// Returns true only when the response exists and reports success. Every failure path shows
        /// at most one message through the view model and then returns false, so callers can branch
        /// on the result alone.
        /// </summary>
        public static bool HandleAuthResponse<T>(T response, ViewModelBase viewModel, string defaultError = null) where T : IErrorCodeData
        {
            // A missing response is treated as failure without any message. The caller must show
            // its own feedback if the user should learn of it.
            if (response == null)
            {
                return false;
            }

            // When Status is true the Error field is never read, even if it holds a code.
            if(response.Status)
            {
                return true;
            }

            // Each known code maps to exactly one resource string. Some resource names differ from
            // their code names, for example NoSelteZoFound shows SelteZoNotFound and
            // NoAirKeyAvailable shows AirKeyNotAvailable.
            switch(response.Error)
            {
                case ErrorCodes.EmailAlreadyInUse:
                    viewModel.DisplayError(null, ErrorResource.EmailAlreadyInUse, true);
                    break;
                case ErrorCodes.EmailSendError:
                    viewModel.DisplayError(null, ErrorResource.EmailSendError, true);
                    break;
                case ErrorCodes.KeyValidationError:
                    viewModel.DisplayError(null, ErrorResource.KeyValidationError, true);
                    break;
                case ErrorCodes.NoKeyAvailable:
                    viewModel.DisplayError(null, ErrorResource.NoKeyAvailable, true);
                    break;
                case ErrorCodes.PasswordRecoveryError:
                    viewModel.DisplayError(null, ErrorResource.PasswordRecoveryError, true);
                    break;
                case ErrorCodes.PasswordSaveError:
                    viewModel.DisplayError(null, ErrorResource.PasswordSaveError, true);
                    break;
                case ErrorCodes.RequestError:
                    viewModel.DisplayError(null, ErrorResource.RequestError, true);
                    break;
                case ErrorCodes.WrongEmail:
                    viewModel.DisplayError(null, ErrorResource.WrongEmail, true);
                    break;
                case ErrorCodes.WrongPassword:
                    viewModel.DisplayError(null, ErrorResource.WrongPassword, true);
                    break;
                case ErrorCodes.NoSelteZoFound:
                    viewModel.DisplayError(null, ErrorResource.SelteZoNotFound, true);
                    break;
                case ErrorCodes.SelteZoLimitReached:
                    viewModel.DisplayError(null, ErrorResource.SelteZoLimitReached, true);
                    break;
                case ErrorCodes.DeleteError:
                    viewModel.DisplayError(null, ErrorResource.DeleteError, true);
                    break;
                case ErrorCodes.NoSchedulesFound:
                    viewModel.DisplayError(null, ErrorResource.NoSchedulesFound, true);
                    break;
                case ErrorCodes.AddError:
                    viewModel.DisplayError(null, ErrorResource.AddError, true);
                    break;
                case ErrorCodes.AddScheduleSelteZoError:
                    viewModel.DisplayError(null, ErrorResource.AddScheduleSelteZoError, true);
                    break;
                case ErrorCodes.DeviceModelNotFound:
                    viewModel.DisplayError(null, ErrorResource.DeviceModelNotFound, true);
                    break;
                case ErrorCodes.FirmwareNotFound:
                    viewModel.DisplayError(null, ErrorResource.FirmwareNotFound, true);
                    break;
                case ErrorCodes.AirKeyNotFound:
                    viewModel.DisplayError(null, ErrorResource.AirKeyNotFound, true);
                    break;
                case ErrorCodes.NoAirKeyAvailable:
                    viewModel.DisplayError(null, ErrorResource.AirKeyNotAvailable, true);
                    break;
                // Any code without its own case lands here, including one added to ErrorCodes
                // without a matching case. The caller's defaultError replaces the generic text
                // when it is not null. An empty string is not null, so it would be shown as the
                // message.
                default:
                    viewModel.DisplayError(null, defaultError ?? ErrorResource.UnknownError, true);
                    break;
            }

            // Failure is reported only after the message call has been made.
            return false;
        }

        /// <summary>
        /// Same decisions as the view-model overload, but the message is shown as an alert with the
        /// ErrorResource.Warning title and an ErrorResource.Ok button. This lets callers without a
        /// ViewModelBase, such as services, report errors.
        /// </summary>
        public static bool HandleAuthResponse<T>(T response, IPageDialogService pageDialogService, string defaultError = null) where T : IErrorCodeData
        {
            // As in the other overload, a null response returns false and shows nothing.
            if (response == null)
            {
                return false;
            }

            // A successful response returns before any dispatch to the main thread, so no alert is
            // queued.
            if(response.Status)
            {
                return true;
            }

            switch(response.Error)
            {
                case ErrorCodes.EmailAlreadyInUse:
                    // BeginInvokeOnMainThread queues the lambda and returns at once. The Task from
                    // DisplayAlertAsync is not awaited, so this method returns false before the
                    // alert appears, and the caller cannot wait for the user to dismiss it.
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning,ErrorResource.EmailAlreadyInUse, ErrorResource.Ok));
                    break;
                case ErrorCodes.EmailSendError:
                    MainThread.BeginInvokeOnMainThread(() =>  pageDialogService.DisplayAlertAsync(ErrorResource.Warning,ErrorResource.EmailSendError, ErrorResource.Ok));
                    break;
                case ErrorCodes.KeyValidationError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.KeyValidationError, ErrorResource.Ok));
                    break;
                case ErrorCodes.NoKeyAvailable:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.NoKeyAvailable, ErrorResource.Ok));
                    break;
                case ErrorCodes.PasswordRecoveryError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.PasswordRecoveryError, ErrorResource.Ok));
                    break;
                case ErrorCodes.PasswordSaveError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.PasswordSaveError, ErrorResource.Ok));
                    break;
                case ErrorCodes.RequestError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.RequestError, ErrorResource.Ok));
                    break;
                case ErrorCodes.WrongEmail:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.WrongEmail, ErrorResource.Ok));
                    break;
                case ErrorCodes.WrongPassword:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.WrongPassword, ErrorResource.Ok));
                    break;
                case ErrorCodes.NoSelteZoFound:
                    // As in the first overload, the resource name differs from the code name here
                    // (NoSelteZoFound shows SelteZoNotFound).
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.SelteZoNotFound, ErrorResource.Ok));
                    break;
                case ErrorCodes.SelteZoLimitReached:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.SelteZoLimitReached, ErrorResource.Ok));                    
                    break;
                case ErrorCodes.DeleteError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.DeleteError, ErrorResource.Ok));                    
                break;
                case ErrorCodes.NoSchedulesFound:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.NoSchedulesFound, ErrorResource.Ok));          
                break;
                case ErrorCodes.AddError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.AddError, ErrorResource.Ok));          
                break;
                case ErrorCodes.AddScheduleSelteZoError:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.AddScheduleSelteZoError, ErrorResource.Ok));          
                break;
                case ErrorCodes.DeviceModelNotFound:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.DeviceModelNotFound, ErrorResource.Ok));          
                break;
                case ErrorCodes.FirmwareNotFound:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.FirmwareNotFound, ErrorResource.Ok));          
                break;
                case ErrorCodes.AirKeyNotFound:
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.AirKeyNotFound, ErrorResource.Ok));          
                break;
                case ErrorCodes.NoAirKeyAvailable:
                    // NoAirKeyAvailable uses the AirKeyNotAvailable text, matching the first
                    // overload.
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, ErrorResource.AirKeyNotAvailable, ErrorResource.Ok));          
                break;
                default:
                    // defaultError is captured by the lambda and read when the queued call runs on
                    // the main thread. A null value falls back to UnknownError at that point.
                    MainThread.BeginInvokeOnMainThread(() => pageDialogService.DisplayAlertAsync(ErrorResource.Warning, defaultError ?? ErrorResource.UnknownError, ErrorResource.Ok));
                    break;
            }

            // The result is returned while the alert may still be pending, so navigation or other
            // UI work done by the caller can run before the alert appears.
            return false;
        }
    }
}
