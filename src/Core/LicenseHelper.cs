/*
 * Checks a license code kept in the file named license in the working directory. CheckLicense
 * reads the file and calls CheckCode, which decrypts the text through LorlenoUtils.Decrypt and
 * accepts only the prefix followed by a parseable expiry date. UpdateLicense overwrites the file
 * and logs a failed write.
 */
namespace GaltaTra.Core;

internal static class LicenseHelper
{
    private static ILogger _logger = MdsLogger.Instance;

    private const string LicenseFileName = "license";

    private const string _prefix = "Lorleno";

    /// <summary>
    /// 是否授权码有效
    /// </summary>
    public static bool CheckLicense()
    {
        if (!File.Exists(LicenseFileName))
        {
            return false;
        }

        string license1 = File.ReadAllText(LicenseFileName);
        return CheckCode(license1);
    }

    public static bool CheckCode(string licenseCode)
    {
        var plain = LorlenoUtils.Decrypt(licenseCode);
        if (string.IsNullOrEmpty(plain) || !plain.StartsWith(_prefix))
        {
            return false;
        }

        // Replace strips every occurrence of the prefix, and the rest must parse under the current
        // culture's date rules.
        if (!DateTime.TryParse(plain.Replace(_prefix, string.Empty), out DateTime expirationTime))
        {
            return false;
        }
        
        // The comparison is against today's midnight, so an expiry date of today still passes.
        if (expirationTime < DateTime.Today)
        {
            return false;
        }
        return true;
    }

    public static void UpdateLicense(string licenseCode)
    {
        try
        {
            File.WriteAllText(LicenseFileName, licenseCode);
        }
        catch (Exception ex)
        {
            _logger.LogError($"授权码写入失败 {ex}");
        }
    }
}
