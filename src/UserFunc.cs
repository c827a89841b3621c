/*
 * Holds the user accounts and the logged-in user for the whole application, and stores the account
 * list in a hidden file named users next to the executable. Saving serializes the list with
 * BinaryFormatter, encrypts it with AES under a newly generated key and IV, and writes the key,
 * the IV and the ciphertext in that order. Loading reads the same layout back, decrypts it, and
 * deserializes it through a binder that admits only UserInfo types. Users stays an empty list
 * until LoadUsers succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace AIBoxLineCountViewer
{
    public static class UserFunc
    {
        /// <summary>
        /// Gives an empty string rather than null when nobody is logged in.
        /// </summary>
        public static string LoginUserID { get { return LoginUser == null ? "" : LoginUser.Uid; } }
        #region Public Definitions
        /// <summary>
        /// BinaryFormatter only writes types marked Serializable, so this attribute is required.
        /// </summary>
        [Serializable]
        public class UserInfo
        {
            public string Uid = "";
            public string Pass = "";
            public bool Admin = false;
        }
        #endregion

        #region Public Fields
        public static bool ContainAdmin
        {
            get
            {
                bool ret = false;
                // Null entries are skipped, and an empty list yields false.
                foreach (UserInfo info in Users)
                {
                    if (info == null) continue;

                    if (info.Admin)
                    {
                        ret = true;
                        break;
                    }
                }

                return ret;
            }
        }
        #endregion
        #region Public Variables
        private static readonly string UserFile = Application.StartupPath + "\\users";
        public static List<UserInfo> Users = new List<UserInfo>();
        public static UserInfo LoginUser = null;
        #endregion

        #region Public Functions
        public static bool LoadUsers()
        {
            try
            {
                // A missing file and an empty file both return false without a message. A file of
                // any other size is decrypted and replaces Users.
                if (File.Exists(UserFile))
                {
                    FileInfo fi = new FileInfo(UserFile);
                    if (fi.Length == 0)
                    {
                        return false;
                    }
                    else
                    {
                        Users = DecryptFromFile(UserFile);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any read, decrypt or deserialize failure, Users keeps its previous contents,
                // and the method returns false after logging the error and informing the user.
                CommonFunc.ErrLogWrite(ex);
                MessageBox.Show("ユーザー情報が正しく読み込めませんでした。", AplSet.AplName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
        
        public static bool SaveUsers()
        {
            try
            {
                EncryptAndSaveToFile(Users, UserFile);

                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
                MessageBox.Show("ユーザー情報の保存に失敗しました。", AplSet.AplName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }


        // 暗号化して保存するメソッド
        static void EncryptAndSaveToFile(List<UserInfo> data, string file)
        {
            using (Aes aesAlg = Aes.Create())
            {
                // キーと初期化ベクトルを生成
                aesAlg.Key = GenerateKey();
                // Each save uses a new random key and IV, so the file bytes differ on every save
                // even when Users is unchanged.
                aesAlg.IV = GenerateIV();

                // データを暗号化
                byte[] encryptedData = EncryptData(SerializeData(data), aesAlg.Key, aesAlg.IV);

                // ファイルが存在する場合、隠しファイル属性を削除
                if (File.Exists(file))
                {
                    // The hidden attribute is cleared first because opening an existing hidden
                    // file with FileMode.Create throws UnauthorizedAccessException; it is set
                    // again after writing.
                    File.SetAttributes(file, File.GetAttributes(file) & ~FileAttributes.Hidden);
                }

                // ファイルにキー、初期化ベクトル、暗号化されたデータを書き込む
                using (FileStream fs = new FileStream(file, FileMode.Create))
                {
                    // Writes the key first (32 bytes, the AES-256 default of Aes.Create), then the
                    // 16-byte IV, then the ciphertext. DecryptFromFile reads these fixed lengths
                    // back in the same order.
                    fs.Write(aesAlg.Key, 0, aesAlg.Key.Length);
                    fs.Write(aesAlg.IV, 0, aesAlg.IV.Length);
                    fs.Write(encryptedData, 0, encryptedData.Length);
                }
                // ファイルに隠しファイル属性を付ける
                File.SetAttributes(file, File.GetAttributes(file) | FileAttributes.Hidden);
            }
        }

        // データをシリアライズするメソッド
        private static byte[] SerializeData(List<UserInfo> data)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, data);
                return memoryStream.ToArray();
            }
        }

        // データを暗号化するメソッド
        private static byte[] EncryptData(byte[] data, byte[] key, byte[] iv)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // Disposing the CryptoStream at the end of this block flushes the final
                        // padded block into memoryStream, so ToArray must come after it.
                        cryptoStream.Write(data, 0, data.Length);
                    }
                    return memoryStream.ToArray();
                }
            }
        }

        // キーを生成するメソッド
        static byte[] GenerateKey()
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.GenerateKey();
                return aesAlg.Key;
            }
        }

        // 初期化ベクトルを生成するメソッド
        static byte[] GenerateIV()
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.GenerateIV();
                return aesAlg.IV;
            }
        }


        // 復号化して読み込むメソッド
        static List<UserInfo> DecryptFromFile(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // キー、初期化ベクトル、暗号化されたデータを読み込む
                byte[] key = new byte[32];
                fs.Read(key, 0, key.Length);

                byte[] iv = new byte[16];
                fs.Read(iv, 0, iv.Length);

                // Everything after the 48 header bytes is treated as ciphertext; for example, a
                // 1072-byte file yields 1024 ciphertext bytes. A file shorter than 48 bytes gives
                // a negative array size, which throws, and LoadUsers catches it.
                byte[] encryptedData = new byte[fs.Length - key.Length - iv.Length];
                fs.Read(encryptedData, 0, encryptedData.Length);

                // データを復号化
                byte[] decryptedData = DecryptData(encryptedData, key, iv);

                // デシリアライズしてデータを復元
                return DeserializeData(decryptedData);
            }
        }

        // データを復号化するメソッド
        private static byte[] DecryptData(byte[] data, byte[] key, byte[] iv)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                using (MemoryStream memoryStream = new MemoryStream(data))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (MemoryStream resultStream = new MemoryStream())
                        {
                            // Reading through the CryptoStream strips the padding. A corrupted
                            // file usually fails here with a CryptographicException from the
                            // padding check.
                            cryptoStream.CopyTo(resultStream);
                            return resultStream.ToArray();
                        }
                    }
                }
            }
        }

        // デシリアライズメソッド
        private static List<UserInfo> DeserializeData(byte[] data)
        {
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // Limits deserialization to UserInfo, UserInfo arrays and List<UserInfo>; any
                // other type name in the stream stops the load with a SerializationException.
                formatter.Binder = new UserInfoBinder();

                return (List<UserInfo>)formatter.Deserialize(memoryStream);
            }
        }

        // ユーザー情報の型のみ復元を許可するバインダー
        private sealed class UserInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                string infoName = typeof(UserInfo).FullName;

                if (typeName == infoName) return typeof(UserInfo);
                // List<T> keeps its items in an internal array field that is serialized too, so
                // the UserInfo[] type must be allowed as well.
                if (typeName == typeof(UserInfo[]).FullName) return typeof(UserInfo[]);
                // A generic List is recorded under a type name that embeds the element's
                // assembly-qualified name in double brackets. Comparing only the prefix up to the
                // comma after the element type lets any assembly version match.
                if (typeName != null && typeName.StartsWith("System.Collections.Generic.List`1[[" + infoName + ",", StringComparison.Ordinal))
                    return typeof(List<UserInfo>);

                throw new SerializationException("許可されていない型です。");
            }
        }


        public static bool JudgeAdmin()
        {
            // Requires a logged-in user. A non-admin gets a warning box and false.
            if (!LoginUser.Admin)
            {
                MessageBox.Show("管理者権限が必要です。", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion
        #region Private Functions


        public static bool CheckLoginPass(string pass)
        {
            // With no logged-in user every password is rejected; otherwise the comparison is an
            // exact, case-sensitive string match.
            if (LoginUser == null) return false;

            return (LoginUser.Pass == pass);
        }
        #endregion
    }
}
