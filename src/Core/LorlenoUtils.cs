/*
 * Static helpers used across the application. They cover DES encryption of strings to Base64 and
 * back, WinForms message boxes, an arithmetic expression evaluator, a per-day path for video
 * snapshots and file deletion. There is also a minute-stamped database backup that prunes copies
 * older than 30 days. Most helpers catch their own exceptions and fall back to a default value
 * (the input string, 0 or false) or log through MdsLogger.
 */
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace GaltaTra.Core;

public class LorlenoUtils
{
    private static ILogger _logger = MdsLogger.Instance;
    
    // 定义密钥和初始化向量(IV)
    private static byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    /// <summary>
    /// The key's UTF-8 bytes must come to exactly 8, as DES requires. The result is Base64 text,
    /// and on any exception the input comes back unchanged.
    /// </summary>
    public static string Encrypt(string encryptString, string key = "CHANGEME")
    {
        try
        {
            using (DES des = DES.Create())
            {
                des.Key = Encoding.UTF8.GetBytes(key);
                des.IV = Keys;
                byte[] inputBytes = Encoding.UTF8.GetBytes(encryptString);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputBytes, 0, inputBytes.Length);
                        // FlushFinalBlock writes the padded last block before the stream's bytes
                        // are read.
                        cs.FlushFinalBlock();
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
        }
        catch
        {
            return encryptString;
        }
    }

    /// <summary>
    /// Reverses Encrypt with the same key and IV. When Base64 decoding or decryption throws, the
    /// input comes back unchanged.
    /// </summary>
    public static string Decrypt(string decryptString, string key = "CHANGEME")
    {
        try
        {
            using (DES des = DES.Create())
            {
                des.Key = Encoding.UTF8.GetBytes(key);
                des.IV = Keys;
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
        }
        catch
        {
            return decryptString;
        }
    }

    /// <summary>
    /// Button2, the No button, is the default answer.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowQuestionMessage(string Message)
    {
        return System.Windows.Forms.MessageBox.Show(Message, "提示信息",
            System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question,
            System.Windows.Forms.MessageBoxDefaultButton.Button2);
    }

    public static void ShowInfoMessage(string Message)
    {
        System.Windows.Forms.MessageBox.Show(Message, "提示信息",
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Information);
    }

    public static void ShowWarnMessage(string Message)
    {
        System.Windows.Forms.MessageBox.Show(Message, "提示信息",
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Warning);
    }

    public static void ShowErrorMessage(string message)
    {
        System.Windows.Forms.MessageBox.Show(message, "错误信息",
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
    }

    private static DataTable m_Calc = new DataTable();

    /// <summary>
    /// Evaluates an arithmetic expression with DataTable.Compute and rounds the result to two
    /// decimals. For example, '10.5*3-1.234' is 30.266 and is returned as 30.27. An invalid
    /// expression is logged and yields 0.
    /// </summary>
    public static double Calculator(string CalcStr)
    {
        try
        {
            return Math.Round(Convert.ToDouble(m_Calc.Compute(CalcStr, "")), 2);
        }
        catch (Exception ex)
        {
            _logger.LogError("计算器异常 " + ex.Message);
            return 0;
        }
    }
    
    /// <summary>
    /// 生成图片路径
    /// </summary>
    public static string GenerateImagePath()
    {
        // Snapshots go to a per-day folder relative to the working directory, named by yyyy-MM-dd,
        // under a new GUID file name.
        var FilePath = $"视频截图\\{DateTime.Today:yyyy-MM-dd}";
        if (!Directory.Exists(FilePath))
        {
            Directory.CreateDirectory(FilePath); //增加创建下层文件夹功能
        }
        return $"{FilePath}\\{Guid.NewGuid()}.jpg";
    }
    
    /// <summary>
    /// Returns true only when a file was actually deleted. A blank path, a missing file or a failed
    /// delete all give false.
    /// </summary>
    public static bool DeleteIfExists(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            return false;
        }

        if (!File.Exists(filePath))
        {
            return false;
        }

        try
        {
            File.Delete(filePath);
            return true;
        }
        catch
        {
            return false;
        }
    }
    
    
    /// <summary>
    /// All steps share one try, so a failure such as a failed copy is logged and skips the pruning
    /// that follows.
    /// </summary>
    public static void BackupDatabase()
    {
        try
        {
            string bakFilePath = @"Bak";
            
            var now = DateTime.Now;
            
            if (!Directory.Exists(bakFilePath))
            {
                Directory.CreateDirectory(bakFilePath);
            }
            
            // Backup names have minute resolution, so a second call within the same minute keeps
            // the existing copy.
            string bakFileName = Path.Combine(bakFilePath, $"mds{DateTime.Now:yyyyMMddHHmm}.db");
            if (!File.Exists(bakFileName))
            {
                File.Copy("mds.db", bakFileName);
            }
            
            var dir = new DirectoryInfo(bakFilePath);
            
            foreach(var file in dir.GetFiles())
            {
                // Only backup-named files are pruned, by creation time. One created 30.5 days ago
                // is deleted, while one exactly 30 days old is kept.
                if (Regex.IsMatch(file.Name, @"^mds\d{12}\.db$"))
                {
                    if ((now - file.CreationTime).TotalDays > 30)
                    {
                        file.Delete();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("备份数据库异常! " + ex.Message);
        }
    }
}
