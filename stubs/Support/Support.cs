// Stand-ins for the clinic's small support libraries: the message box (SupportLibrary.Forms), the
// exceptions and their translation to Vietnamese text (AppcationExceptions, Translator), the
// process-wide settings (CommonVariables), the licence key type (DllProductCodeGenerator) and the
// id formatting of the communication library (Communication.Commons.Defines).
using System;
using System.Globalization;
using System.Windows.Forms;
using Entities;

namespace SupportLibrary.Forms
{
    public static class ExMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace AppcationExceptions
{
    public class CommonException : Exception
    {
        public CommonException(string message) : base(message) { }
    }
}

namespace Translator
{
    public static class ExceptionTranslator
    {
        public static string Translate(AppcationExceptions.CommonException e)
        {
            return "Lỗi dữ liệu: " + e.Message;
        }

        public static string UnknowException(Exception e)
        {
            return "Lỗi không xác định: " + (e == null ? "" : e.Message);
        }
    }
}

namespace DllProductCodeGenerator
{
    /// <summary>The licence key of the clinic's program. The stand-in holds no key.</summary>
    public class ProductCode
    {
    }
}

namespace CommonVariables
{
    public class EnvironmentVars
    {
        static readonly EnvironmentVars instance = new EnvironmentVars();
        static ClinicInfoEntity clinicInfo;

        public static EnvironmentVars getEnvironmentVars()
        {
            return instance;
        }

        public DllProductCodeGenerator.ProductCode LicenseKey { get; set; }

        public static ClinicInfoEntity getClinicInfo()
        {
            return clinicInfo;
        }

        public static void setClinicInfo(ClinicInfoEntity info)
        {
            clinicInfo = info;
        }

        /// <summary>The program's culture: Vietnamese, with dates written as dd-MM-yyyy.</summary>
        public static CultureInfo getCultureInfo()
        {
            CultureInfo culture = (CultureInfo)CultureInfo.GetCultureInfo("vi-VN").Clone();
            culture.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
            culture.DateTimeFormat.DateSeparator = "-";
            return culture;
        }
    }
}

namespace Communication.Commons.Defines
{
    public static class FunctionCommon
    {
        /// <summary>An id as the program shows it: six digits, zero-padded.</summary>
        public static string IntIdToString(int id)
        {
            return id.ToString("000000");
        }
    }
}
