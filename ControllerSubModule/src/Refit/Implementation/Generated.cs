/*
 * Implements the IControllerApi, IMacsApi and ISeltezoApi client interfaces as thin shims over
 * Refit's IRequestBuilder. Each method names itself to the builder with a string and lists its
 * parameter types. It gets back a delegate, calls it with the stored HttpClient and the call's
 * arguments packed into an object array, and casts the returned object to the method's Task type.
 * The three private classes share no state with each other; each instance keeps one HttpClient and
 * one builder from its constructor and reads both on every call. Routes, verbs and serialization
 * never appear here; they come from whatever the builder resolves for each method name.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using ControllerSubModule.Models;

namespace Refit.Implementation {
    /// <summary>
    /// These attributes, repeated on each nested class, keep the code out of coverage reports, mark
    /// it as non-user code so the debugger steps over it, and hide it from editor completion lists.
    /// None of them changes how a request is built or sent.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    [ControllerSubModuleRefitInternalGenerated.Preserve]
    [System.Reflection.Obfuscation(Exclude = true)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated {
        /// <summary>
        /// Client for IControllerApi alone. The public methods do the work, and the explicit
        /// interface members further down only forward to them, so a call takes the same path
        /// whether it comes through the class or through the interface.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [ControllerSubModuleRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private class ControllerSubModuleWebApiIControllerApi : ControllerSubModule.WebApi.IControllerApi
        {
            /// <summary>
            /// Source of the per-method request delegates. It is readonly and consulted on every
            /// call, so the lookup runs each time a method is invoked rather than once at
            /// construction.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Passed as the first argument to every delegate this instance obtains. It has no
            /// setter, so whatever configuration the client carries is shared by all calls made
            /// through one instance.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores both dependencies without checking them. A null builder is not caught here;
            /// it only surfaces as a NullReferenceException the first time any method calls
            /// BuildRestResultFuncForMethod.
            /// </summary>
            public ControllerSubModuleWebApiIControllerApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder) {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// The builder finds the interface method by the name "Login" plus the exact parameter
            /// type list. The types are written out with typeof rather than taken from the argument
            /// values, so a null model still resolves: GetType() on null would throw, but
            /// typeof(UserLoginRequest) does not. The null third argument means no generic type
            /// arguments are supplied. The delegate returns object, and the cast to
            /// Task&lt;WebApiData&lt;UserResponse&gt;&gt; throws InvalidCastException synchronously
            /// at the call if the builder yields another task type.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<UserResponse>> Login(UserLoginRequest model, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<UserResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "Login", new [] { typeof(UserLoginRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{model, cancellationToken});

            /// <summary>
            /// The object array must mirror the type array slot for slot. Here index 0 is the
            /// RegisterModel and index 1 is the token; swapping them would hand the token to the
            /// builder where it expects the body.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<UserResponse>> SignUp(RegisterModel model, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<UserResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SignUp", new [] { typeof(RegisterModel), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{model, cancellationToken});

            /// <summary>
            /// The string literal is the only link between this method and its interface
            /// declaration. Renaming the interface member without editing "SendCode" here leaves
            /// the lookup searching for a name that no longer exists.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<SendCodeModel>> SendCode(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<SendCodeModel>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SendCode", new [] { typeof(EmailRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// With no body parameter, both arrays hold one element. The CancellationToken struct
            /// is boxed into the object array so it can travel with the other arguments.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<KeyModel>> GetKey(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<KeyModel>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetKey", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            /// <summary>
            /// Takes the same EmailRequest type as SendCode, so the two calls are told apart only
            /// by their name strings. The non-generic WebApiData result carries no payload type.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> ResetPassword(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ResetPassword", new [] { typeof(EmailRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// Follows the same pattern with a ChangePasswordRequest body. The object array is two
            /// elements long: the request, then the token.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> ChangePassword(ChangePasswordRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ChangePassword", new [] { typeof(ChangePasswordRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            /// <summary>
            /// Sends no body, only the token, and expects a WebApiData wrapping a
            /// KeyModelContainer.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<KeyModelContainer>> GetSelteZo(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<KeyModelContainer>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetSelteZo", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            /// <summary>
            /// The key is a plain string and is forwarded as given, including null or empty. Where
            /// it lands in the request depends on how the interface method declares it.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> DeleteSelteZo(string key, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteSelteZo", new [] { typeof(string), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{key, cancellationToken});

            /// <summary>
            /// Takes a ControlPointsResponse, the same type that ISeltezoApi.GetSchedules returns,
            /// so a value read through that call can be passed here unchanged.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> UpdateRemoteSelteZo(ControlPointsResponse data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateRemoteSelteZo", new [] { typeof(ControlPointsResponse), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// Both arrays have seven entries. Indexes 0 to 4 are text, appName, appVersion, name
            /// and email, all typed string; index 5 is logs as Refit's StreamPart; index 6 is the
            /// token. The five strings sit side by side, so the type array cannot catch a swap.
            /// Only the order of the object array keeps each value in its slot.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> SendReport(string text, string appName, string appVersion, string name, string email, StreamPart logs, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SendReport", new [] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(StreamPart), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{text, appName, appVersion, name, email, logs, cancellationToken});

            /// <summary>
            /// This and the following explicit members forward to the public methods above. Any
            /// change to request building for this class belongs in those public methods, not here.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData<UserResponse>> ControllerSubModule.WebApi.IControllerApi.Login(UserLoginRequest model, System.Threading.CancellationToken cancellationToken)
                => Login(model, cancellationToken);

            System.Threading.Tasks.Task<WebApiData<UserResponse>> ControllerSubModule.WebApi.IControllerApi.SignUp(RegisterModel model, System.Threading.CancellationToken cancellationToken)
                => SignUp(model, cancellationToken);

            System.Threading.Tasks.Task<WebApiData<SendCodeModel>> ControllerSubModule.WebApi.IControllerApi.SendCode(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => SendCode(data, cancellationToken);

            System.Threading.Tasks.Task<WebApiData<KeyModel>> ControllerSubModule.WebApi.IControllerApi.GetKey(System.Threading.CancellationToken cancellationToken)
                => GetKey(cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.ResetPassword(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => ResetPassword(data, cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.ChangePassword(ChangePasswordRequest request, System.Threading.CancellationToken cancellationToken)
                => ChangePassword(request, cancellationToken);

            System.Threading.Tasks.Task<WebApiData<KeyModelContainer>> ControllerSubModule.WebApi.IControllerApi.GetSelteZo(System.Threading.CancellationToken cancellationToken)
                => GetSelteZo(cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.DeleteSelteZo(string key, System.Threading.CancellationToken cancellationToken)
                => DeleteSelteZo(key, cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.UpdateRemoteSelteZo(ControlPointsResponse data, System.Threading.CancellationToken cancellationToken)
                => UpdateRemoteSelteZo(data, cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.SendReport(string text, string appName, string appVersion, string name, string email, StreamPart logs, System.Threading.CancellationToken cancellationToken)
                => SendReport(text, appName, appVersion, name, email, logs, cancellationToken);
        }

        /// <summary>
        /// Client for IMacsApi that also answers IControllerApi. Its IControllerApi members are
        /// explicit only and build their requests themselves rather than forwarding. They are
        /// reachable only through an IControllerApi reference, and they go out through this
        /// instance's client and builder.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [ControllerSubModuleRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private class ControllerSubModuleWebApiIMacsApi : ControllerSubModule.WebApi.IMacsApi, ControllerSubModule.WebApi.IControllerApi
        {
            private readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Because the IControllerApi members below use this same property, those calls share
            /// this client's configuration with the IMacsApi calls. They do not use the client held
            /// by the IControllerApi-only class.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// As with the other classes, nothing is validated; a null client or builder is only
            /// noticed when a method runs.
            /// </summary>
            public ControllerSubModuleWebApiIMacsApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder) {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Returns OtaDto directly rather than wrapped in WebApiData. Callers therefore get the
            /// result type itself, unlike most IControllerApi methods.
            /// </summary>
            public System.Threading.Tasks.Task<ControllerSubModule.Models.Macs.OtaDto> CheckUpdate(ControllerSubModule.Models.Macs.OtaRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<ControllerSubModule.Models.Macs.OtaDto>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "CheckUpdate", new [] { typeof(ControllerSubModule.Models.Macs.OtaRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            /// <summary>
            /// Carries only the token: one-element type and argument arrays, and a non-generic
            /// WebApiData result.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> DeleteAllViKeys(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteAllViKeys", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            /// <summary>
            /// Like CheckUpdate, this method returns its response type, LimitsResponse, without the
            /// WebApiData wrapper.
            /// </summary>
            public System.Threading.Tasks.Task<ControllerSubModule.Models.Macs.LimitsResponse> GetLimits(ControllerSubModule.Models.Macs.LimitsRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<ControllerSubModule.Models.Macs.LimitsResponse>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetLimits", new [] { typeof(ControllerSubModule.Models.Macs.LimitsRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            /// <summary>
            /// Wraps AirKeyResponse in WebApiData, unlike the other two IMacsApi lookups that
            /// return their type bare.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<ControllerSubModule.Models.Macs.AirKeyResponse>> GetAirKey(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<ControllerSubModule.Models.Macs.AirKeyResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetAirKey", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            /// <summary>
            /// The IMacsApi explicit members forward to the public methods above. The
            /// IControllerApi ones further down do not forward.
            /// </summary>
            System.Threading.Tasks.Task<ControllerSubModule.Models.Macs.OtaDto> ControllerSubModule.WebApi.IMacsApi.CheckUpdate(ControllerSubModule.Models.Macs.OtaRequest request, System.Threading.CancellationToken cancellationToken)
                => CheckUpdate(request, cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IMacsApi.DeleteAllViKeys(System.Threading.CancellationToken cancellationToken)
                => DeleteAllViKeys(cancellationToken);

            System.Threading.Tasks.Task<ControllerSubModule.Models.Macs.LimitsResponse> ControllerSubModule.WebApi.IMacsApi.GetLimits(ControllerSubModule.Models.Macs.LimitsRequest request, System.Threading.CancellationToken cancellationToken)
                => GetLimits(request, cancellationToken);

            System.Threading.Tasks.Task<WebApiData<ControllerSubModule.Models.Macs.AirKeyResponse>> ControllerSubModule.WebApi.IMacsApi.GetAirKey(System.Threading.CancellationToken cancellationToken)
                => GetAirKey(cancellationToken);

            /// <summary>
            /// Repeats the Login request-building expression instead of forwarding, because this
            /// class has no public Login. A change to Login's signature must be mirrored here, in
            /// the IControllerApi-only class and in the ISeltezoApi class.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData<UserResponse>> ControllerSubModule.WebApi.IControllerApi.Login(UserLoginRequest model, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<UserResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "Login", new [] { typeof(UserLoginRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{model, cancellationToken});

            /// <summary>
            /// The same two-slot layout as the public SignUp in the first class: body at index 0,
            /// token at index 1.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData<UserResponse>> ControllerSubModule.WebApi.IControllerApi.SignUp(RegisterModel model, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<UserResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SignUp", new [] { typeof(RegisterModel), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{model, cancellationToken});

            System.Threading.Tasks.Task<WebApiData<SendCodeModel>> ControllerSubModule.WebApi.IControllerApi.SendCode(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<SendCodeModel>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SendCode", new [] { typeof(EmailRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// One-element arrays, as in the first class's GetKey; only the boxed token is passed.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData<KeyModel>> ControllerSubModule.WebApi.IControllerApi.GetKey(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<KeyModel>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetKey", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.ResetPassword(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ResetPassword", new [] { typeof(EmailRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.ChangePassword(ChangePasswordRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ChangePassword", new [] { typeof(ChangePasswordRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            System.Threading.Tasks.Task<WebApiData<KeyModelContainer>> ControllerSubModule.WebApi.IControllerApi.GetSelteZo(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<KeyModelContainer>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetSelteZo", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            /// <summary>
            /// The string key goes through unchanged, null included, exactly as in the first class.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.DeleteSelteZo(string key, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteSelteZo", new [] { typeof(string), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{key, cancellationToken});

            /// <summary>
            /// Accepts the ControlPointsResponse shape that the ISeltezoApi client returns from
            /// GetSchedules.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.UpdateRemoteSelteZo(ControlPointsResponse data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateRemoteSelteZo", new [] { typeof(ControlPointsResponse), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// The same seven-slot layout as the first class's SendReport, with StreamPart at index
            /// 5. The literal type list must stay in step with the interface declaration or the
            /// lookup by name and types fails.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.SendReport(string text, string appName, string appVersion, string name, string email, StreamPart logs, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SendReport", new [] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(StreamPart), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{text, appName, appVersion, name, email, logs, cancellationToken});
        }

        /// <summary>
        /// Client for ISeltezoApi that also answers IControllerApi, built the same way as the
        /// IMacsApi class. Its public members cover ISeltezoApi, and its explicit IControllerApi
        /// members build requests through this instance's client and builder.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [ControllerSubModuleRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private class ControllerSubModuleWebApiISeltezoApi : ControllerSubModule.WebApi.ISeltezoApi, ControllerSubModule.WebApi.IControllerApi
        {
            private readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Shared by the ISeltezoApi calls and the IControllerApi calls made through this
            /// instance.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the dependencies without checks, like the other two constructors.
            /// </summary>
            public ControllerSubModuleWebApiISeltezoApi(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder) {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Both keyIdentifier and authorization are strings, at indexes 0 and 1. Swapping them
            /// still compiles but sends each value in the other's place. The authorization value
            /// arrives per call as an argument; it is not read from Client.
            /// </summary>
            public System.Threading.Tasks.Task<ControlPointsResponse> GetSchedules(string keyIdentifier, string authorization, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<ControlPointsResponse>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetSchedules", new [] { typeof(string), typeof(string), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{keyIdentifier, authorization, cancellationToken});

            /// <summary>
            /// Takes a StatusRequest at index 0 and the authorization string at index 1, and
            /// returns ControlPointsStatusResponse without the WebApiData wrapper.
            /// </summary>
            public System.Threading.Tasks.Task<ControlPointsStatusResponse> DevicesStatus(StatusRequest ids, string authorization, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<ControlPointsStatusResponse>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DevicesStatus", new [] { typeof(StatusRequest), typeof(string), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{ids, authorization, cancellationToken});

            /// <summary>
            /// Returns the sign-in DTO wrapped in WebApiData. The request type's full
            /// namespace-qualified name appears in both the return cast and the type array, so
            /// moving it requires editing both places.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData<ControllerSubModule.Models.Seltezo.SelteZoSignInDto>> SelteZoSignIn(ControllerSubModule.Models.Seltezo.SeltezoSignInRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<ControllerSubModule.Models.Seltezo.SelteZoSignInDto>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SelteZoSignIn", new [] { typeof(ControllerSubModule.Models.Seltezo.SeltezoSignInRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            /// <summary>
            /// CheckAirKey and ActivateAirKey both take an AirKeyRequest as their only body
            /// parameter. The builder distinguishes them solely by their name strings.
            /// </summary>
            public System.Threading.Tasks.Task<ControllerSubModule.Models.Seltezo.CheckAirKeyResponse> CheckAirKey(ControllerSubModule.Models.Seltezo.AirKeyRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<ControllerSubModule.Models.Seltezo.CheckAirKeyResponse>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "CheckAirKey", new [] { typeof(ControllerSubModule.Models.Seltezo.AirKeyRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            /// <summary>
            /// Unlike CheckAirKey, this call returns a non-generic WebApiData, so the caller
            /// receives no typed payload.
            /// </summary>
            public System.Threading.Tasks.Task<WebApiData> ActivateAirKey(ControllerSubModule.Models.Seltezo.AirKeyRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ActivateAirKey", new [] { typeof(ControllerSubModule.Models.Seltezo.AirKeyRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            /// <summary>
            /// The ISeltezoApi explicit members forward to the public methods above. The
            /// IControllerApi ones below do not.
            /// </summary>
            System.Threading.Tasks.Task<ControlPointsResponse> ControllerSubModule.WebApi.ISeltezoApi.GetSchedules(string keyIdentifier, string authorization, System.Threading.CancellationToken cancellationToken)
                => GetSchedules(keyIdentifier, authorization, cancellationToken);

            System.Threading.Tasks.Task<ControlPointsStatusResponse> ControllerSubModule.WebApi.ISeltezoApi.DevicesStatus(StatusRequest ids, string authorization, System.Threading.CancellationToken cancellationToken)
                => DevicesStatus(ids, authorization, cancellationToken);

            System.Threading.Tasks.Task<WebApiData<ControllerSubModule.Models.Seltezo.SelteZoSignInDto>> ControllerSubModule.WebApi.ISeltezoApi.SelteZoSignIn(ControllerSubModule.Models.Seltezo.SeltezoSignInRequest request, System.Threading.CancellationToken cancellationToken)
                => SelteZoSignIn(request, cancellationToken);

            System.Threading.Tasks.Task<ControllerSubModule.Models.Seltezo.CheckAirKeyResponse> ControllerSubModule.WebApi.ISeltezoApi.CheckAirKey(ControllerSubModule.Models.Seltezo.AirKeyRequest request, System.Threading.CancellationToken cancellationToken)
                => CheckAirKey(request, cancellationToken);

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.ISeltezoApi.ActivateAirKey(ControllerSubModule.Models.Seltezo.AirKeyRequest request, System.Threading.CancellationToken cancellationToken)
                => ActivateAirKey(request, cancellationToken);

            /// <summary>
            /// Repeats the Login request building, as in the IMacsApi class, but sends through this
            /// instance's client.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData<UserResponse>> ControllerSubModule.WebApi.IControllerApi.Login(UserLoginRequest model, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<UserResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "Login", new [] { typeof(UserLoginRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{model, cancellationToken});

            System.Threading.Tasks.Task<WebApiData<UserResponse>> ControllerSubModule.WebApi.IControllerApi.SignUp(RegisterModel model, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<UserResponse>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SignUp", new [] { typeof(RegisterModel), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{model, cancellationToken});

            System.Threading.Tasks.Task<WebApiData<SendCodeModel>> ControllerSubModule.WebApi.IControllerApi.SendCode(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<SendCodeModel>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SendCode", new [] { typeof(EmailRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// A token-only call with one-element arrays, matching GetKey in the other two classes.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData<KeyModel>> ControllerSubModule.WebApi.IControllerApi.GetKey(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<KeyModel>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetKey", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.ResetPassword(EmailRequest data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ResetPassword", new [] { typeof(EmailRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.ChangePassword(ChangePasswordRequest request, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "ChangePassword", new [] { typeof(ChangePasswordRequest), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{request, cancellationToken});

            System.Threading.Tasks.Task<WebApiData<KeyModelContainer>> ControllerSubModule.WebApi.IControllerApi.GetSelteZo(System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData<KeyModelContainer>>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetSelteZo", new [] { typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{cancellationToken});

            /// <summary>
            /// Passes the key string along as given, matching the other two DeleteSelteZo
            /// implementations.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.DeleteSelteZo(string key, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteSelteZo", new [] { typeof(string), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{key, cancellationToken});

            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.UpdateRemoteSelteZo(ControlPointsResponse data, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateRemoteSelteZo", new [] { typeof(ControlPointsResponse), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{data, cancellationToken});

            /// <summary>
            /// The last of the IControllerApi copies; it keeps the seven-slot order text, appName,
            /// appVersion, name, email, logs, token, which all three classes must agree on.
            /// </summary>
            System.Threading.Tasks.Task<WebApiData> ControllerSubModule.WebApi.IControllerApi.SendReport(string text, string appName, string appVersion, string name, string email, StreamPart logs, System.Threading.CancellationToken cancellationToken)
                => (System.Threading.Tasks.Task<WebApiData>)((System.Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "SendReport", new [] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(StreamPart), typeof(System.Threading.CancellationToken) }, null))(Client, new object[]{text, appName, appVersion, name, email, logs, cancellationToken});
        }
    }
}
