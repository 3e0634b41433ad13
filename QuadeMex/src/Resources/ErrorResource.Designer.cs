namespace QuadeMex.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан программой StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ErrorResource.resx и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ErrorResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorResource() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuadeMex.Resources.ErrorResource", typeof(ErrorResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AccessRightsViolation {
            get {
                return ResourceManager.GetString("AccessRightsViolation", resourceCulture);
            }
        }
        
        public static string BLEConnectionFailed {
            get {
                return ResourceManager.GetString("BLEConnectionFailed", resourceCulture);
            }
        }
        
        public static string CloudCredentialsNotFound {
            get {
                return ResourceManager.GetString("CloudCredentialsNotFound", resourceCulture);
            }
        }
        
        public static string ControllerConnectionFailed {
            get {
                return ResourceManager.GetString("ControllerConnectionFailed", resourceCulture);
            }
        }
        
        public static string ControlPointsUpdatedError {
            get {
                return ResourceManager.GetString("ControlPointsUpdatedError", resourceCulture);
            }
        }
        
        public static string DatabaseError {
            get {
                return ResourceManager.GetString("DatabaseError", resourceCulture);
            }
        }
        
        public static string EncryptionKeysNotFound {
            get {
                return ResourceManager.GetString("EncryptionKeysNotFound", resourceCulture);
            }
        }
        
        public static string FeaturenotSupported {
            get {
                return ResourceManager.GetString("FeaturenotSupported", resourceCulture);
            }
        }
        
        public static string FileNotSupported {
            get {
                return ResourceManager.GetString("FileNotSupported", resourceCulture);
            }
        }
        
        public static string FingerNotRecognized {
            get {
                return ResourceManager.GetString("FingerNotRecognized", resourceCulture);
            }
        }
        
        public static string FingerprintNotAvailable {
            get {
                return ResourceManager.GetString("FingerprintNotAvailable", resourceCulture);
            }
        }
        
        public static string NoKey {
            get {
                return ResourceManager.GetString("NoKey", resourceCulture);
            }
        }
        
        public static string ReaderAlreadyAdded {
            get {
                return ResourceManager.GetString("ReaderAlreadyAdded", resourceCulture);
            }
        }
        
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        public static string SelteZoAlreadyExist {
            get {
                return ResourceManager.GetString("SelteZoAlreadyExist", resourceCulture);
            }
        }
        
        public static string SelteZoAuthFailed {
            get {
                return ResourceManager.GetString("SelteZoAuthFailed", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string WrongSelteZo {
            get {
                return ResourceManager.GetString("WrongSelteZo", resourceCulture);
            }
        }
    }
}
