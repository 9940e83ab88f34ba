/*
 * Validates a license for this class at construction through LicenseManager and the provider named
 * in its LicenseProvider attribute, keeps it until Dispose or Cleanup releases it, and renders its
 * values as one delimited string; GetLicenseInfo needs the license not yet disposed.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Xheo.Licensing;

namespace MelriDex.Licensing {

    #region Public Interface

    /// <summary>
    /// Declares an ILicensingManager Interface
    /// </summary>
    [GuidAttribute("CE2459B9-1AEE-483c-9F55-54295AF3FF61")]
    public interface ILicensingManager {
        string GetLicenseInfo();
        void Cleanup();
    }

    #endregion

    #region Public Class Implementation

    /// <summary>
    /// A license demonstration platform.
    /// </summary>
    [GuidAttribute("7558E136-CBD3-46cf-8070-B5B88E302F7E")]
    [ClassInterface(ClassInterfaceType.None)]
    [LicenseProvider(typeof(ExtendedLicenseProvider))]
    public class LicensingManager : ILicensingManager, IDisposable {
        private const char KEYVALUE_DELIMITER = ',';
        private const char FIELD_DELIMITER = ';';

        private License _license = null;

        public LicensingManager() {
            SupportInfo info = LicenseHelpAttribute.GetSupportInfo(this.GetType());
            info.ShowWindow = false;
            // Validate throws LicenseException when no valid license is granted, so construction
            // fails rather than leaving _license null.
            this._license = LicenseManager.Validate(typeof(LicensingManager), this);
        }

        #region IDisposable Members

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Gives ILicensingManager callers the same release path as Dispose.
        /// </summary>
        public void Cleanup() {
            this.Dispose();
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (this._license != null) {
                    this._license.Dispose();
                    // Nulling the field makes repeated Dispose or Cleanup calls do nothing.
                    this._license = null;
                }
            }
        }
        #endregion
        public string GetLicenseInfo() {
            // After disposal _license is null, so eLic is null and reading Values throws.
            ExtendedLicense eLic = (ExtendedLicense)this._license;
            StringBuilder result = new StringBuilder();
            foreach (string key in eLic.Values.AllKeys) {
                result.Append(key);
                result.Append(KEYVALUE_DELIMITER);
                result.Append(eLic.GetValue(key, "0"));
                result.Append(FIELD_DELIMITER);
            }
            // Drops the trailing field delimiter, e.g. "A,1;B,2;" becomes "A,1;B,2"; with no keys
            // the result is empty.
            if (result.Length > 0) {
                result.Remove(result.Length - 1, 1);
            }
            return result.ToString();
        }
    }
    #endregion
}
