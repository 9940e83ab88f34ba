#:project ../src/MelriDex.Licensing.csproj
// The library's example: a caller that creates a LicensingManager, prints its licence's values
// and releases it.
using System.ComponentModel;
using MelriDex.Licensing;

try {
    LicensingManager manager = new LicensingManager();
    Console.WriteLine(manager.GetLicenseInfo());
    manager.Cleanup();
} catch (LicenseException e) {
    Console.WriteLine(e.Message);
    return 1;
}
return 0;
