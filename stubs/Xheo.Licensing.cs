// Stand-in for the Xheo.Licensing library, which no package registry here serves: only the
// members that LicensingManager uses. It grants no licence and shows no window.
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Xheo.Licensing {

    public class SupportInfo {
        public bool ShowWindow { get; set; }
    }

    public class LicenseHelpAttribute : Attribute {
        public static SupportInfo GetSupportInfo(Type type) {
            return new SupportInfo();
        }
    }

    public class ExtendedLicenseProvider : LicenseProvider {
        // The licence check stays in force: no licence is ever granted, so
        // LicenseManager.Validate throws a LicenseException.
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
            return null;
        }
    }

    public class ExtendedLicense : License {
        private readonly NameValueCollection _values = new NameValueCollection();
        private readonly string _licenseKey;

        public ExtendedLicense(string licenseKey) {
            this._licenseKey = licenseKey;
        }

        public NameValueCollection Values {
            get { return this._values; }
        }

        public override string LicenseKey {
            get { return this._licenseKey; }
        }

        public string GetValue(string key, string defaultValue) {
            return this._values[key] ?? defaultValue;
        }

        public override void Dispose() {
            this._values.Clear();
        }
    }
}
