using System.ComponentModel;
using Xunit;

namespace MelriDex.Licensing.Tests {

    public class LicensingManagerTests {
        // GetLicenseInfo and Cleanup sit behind this check, and no test gets past it.
        [Fact]
        public void CreatingIsRefusedWithoutLicense() {
            LicenseException e = Assert.Throws<LicenseException>(() => new LicensingManager());
            Assert.Equal(typeof(LicensingManager), e.LicensedType);
        }
    }
}
