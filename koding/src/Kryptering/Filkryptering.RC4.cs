namespace koding.Kryptering
{
    using System.Text;

    /// <summary>
    /// The RC4 file coding of the project's data files (.td, .dat, .lis): each line is coded
    /// with the password, the bytes taken in the given encoding.
    /// </summary>
    public partial class Filkryptering
    {
        public byte[] RC4(string text, string password, Encoding enc)
        {
            return RC4(enc.GetBytes(text), enc.GetBytes(password));
        }

        public string RC4(byte[] data, string password, Encoding enc)
        {
            byte[] plain = RC4(data, enc.GetBytes(password));
            return enc.GetString(plain, 0, plain.Length);
        }

        private static byte[] RC4(byte[] data, byte[] key)
        {
            byte[] result = (byte[])data.Clone();
            if (key.Length == 0)
                return result;
            int[] box = new int[256];
            int i, j = 0, k = 0, swap;
            for (i = 0; i < 256; i++)
                box[i] = i;
            for (i = 0; i < 256; i++)
            {
                j = (j + box[i] + key[i % key.Length]) % 256;
                swap = box[i]; box[i] = box[j]; box[j] = swap;
            }
            j = 0;
            for (int a = 0; a < result.Length; a++)
            {
                j = (j + 1) % 256;
                k = (k + box[j]) % 256;
                swap = box[j]; box[j] = box[k]; box[k] = swap;
                result[a] = (byte)(result[a] ^ box[(box[j] + box[k]) % 256]);
            }
            return result;
        }
    }
}
