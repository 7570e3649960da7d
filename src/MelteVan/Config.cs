/*
 * Reads and writes single settings in an XML file kept beside the executable, declares native
 * helpers from PmtSoftPp.dll, and builds a random Base64 string and a reversed form of it. Each
 * lookup loads the whole file into a DataSet, sorts the first table's view by its key column and
 * uses the first matching row, so every call rereads the file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Data;
namespace MelteVan {
    public class Config {
        public const string ProductName = "MS WORD TO MOODLE XML";

        [DllImport("PmtSoftPp.dll")]
        public static extern string MachineID();

        [DllImport("PmtSoftPp.dll")]
        public static extern int Random(int min, int max);

        [DllImport("PmtSoftPp.dll")]
        public static extern void Test();

        public const string REG_KEY = "";
        public static bool CheckedKey;

        /// <summary>
        /// Only updates a key that already exists: an unknown key leaves FindRows empty and the
        /// index throws, as does a missing file, and every failure goes to PubFuncs.ExitApp(false)
        /// without writing.
        /// </summary>
        public static void WriteSetting(string param, string val) {
            DataSet ds = new DataSet();
            try {
                ds.ReadXml(Application.ExecutablePath + ".xml");

                DataView dv = ds.Tables[0].DefaultView;
                dv.Sort = "key";
                DataRowView dr = dv.FindRows(param)[0];
                dr["value"] = val;
                ds.WriteXml(Application.ExecutablePath + ".xml");
            } catch {
                PubFuncs.ExitApp(false);
            }
        }

        public static string ReadSetting(string param) {
            return ReadSetting(param, "");
        }
        /// <summary>
        /// An empty file argument selects the executable's settings file. Any failure, including an
        /// unknown key, returns an empty string, so a missing setting looks like an empty value.
        /// </summary>
        public static string ReadSetting(string param, string file) {
            DataSet ds = new DataSet();
            try {
                //read setting file
                if (file == "") {
                    ds.ReadXml(Application.ExecutablePath + ".xml");
                } else {
                    ds.ReadXml(file);
                }
                DataView dv = ds.Tables[0].DefaultView;
                dv.Sort = "key";
                DataRowView dr = dv.FindRows(param)[0];
                return dr["value"].ToString();
            } catch {
            }
            return "";
        }

        /// <summary>
        /// An empty result from ReadSetting makes Convert.ToInt32 throw FormatException rather than
        /// return zero.
        /// </summary>
        public static int ReadIntSetting(string param) {
            return Convert.ToInt32(ReadSetting(param));
        }

        public static float ReadFloatSetting(string param) {
            return Convert.ToSingle(ReadSetting(param));
        }

        public static string ReadStrSetting(string param) {
            return ReadSetting(param);
        }

        public static string RandString() {
            // The constant seed makes Next(100) give the same length, 0 to 99, on every call; only
            // the bytes vary, and length 0 gives an empty string.
            Random rnd = new Random(10);
            int int32Size = rnd.Next(100);

            //Instantiate a new instance
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

            //Create a byte array the size of int32Size
            byte[] bytes = new byte[int32Size];

            //Fill the array with random bytes
            rng.GetBytes(bytes);

            //Return a Base64 string repesentation of the random number
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Reverses the characters and appends True, so "abc" becomes "cbaTrue".
        /// </summary>
        public static string ToCmp(string sRand) {
            char[] array1 = sRand.ToCharArray();
            // Reverse the string. 
            Array.Reverse(array1);
            string sRet=new string(array1);
            return sRet+"True";
        }
    }
}
