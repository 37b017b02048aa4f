using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace TunnDoc
{
    /// <summary>
    /// Checks the licence module file tdPDA.lis and writes a device-bound licence file td.td. Both
    /// files use RC4 with the same passord key.
    /// </summary>
    public class Lisenskontroll
    {
        [DllImport("coredll.dll")]
        private static extern bool KernelIoControl(int IoControlCode, IntPtr InputBuffer, int InputBufferSize, byte[] OutputBuffer, int OutputBufferSize, ref int BytesReturned);
        private static int FILE_DEVICE_HAL = 0x00000101;
        private static int FILE_ANY_ACCESS = 0;
        private static int METHOD_BUFFERED = 0;
        /// <summary>
        /// CTL_CODE layout: device type from bit 16, access from bit 14, function from bit 2, and
        /// method in the low two bits. With these values, 0x101 &lt;&lt; 16 | 21 &lt;&lt; 2 =
        /// 0x01010054.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID = ((FILE_DEVICE_HAL) << 16 | (FILE_ANY_ACCESS) << 14 | (21) << 2 | (METHOD_BUFFERED));
       
        private string passord = "LICENSE_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Windows-1252 maps each byte to exactly one char, so string positions below equal byte
        /// offsets in the decrypted data.
        /// </summary>
        private Encoding enc = Encoding.GetEncoding("windows-1252");

        public Lisenskontroll()
        {}

        /// <summary>Sjekker om riktig lisensmodul finnes i programmappen.
        /// </summary>
        /// <param name="appdir">Mappen tdPDA.exe ligger i.</param>
        public bool CheckModule(string appdir)
        {
            byte[] module = new byte[100];
            byte[] dekModule = new byte[100];
            string path = Path.Combine(appdir, "tdPDA.lis");
            string result, version;
            // FileMode.Open throws if tdPDA.lis is missing, and nothing here catches it.
            FileStream fileStream = new FileStream(path, FileMode.Open);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            // ReadBytes returns fewer than 66 bytes if the file is shorter. Below 62 bytes the
            // Substring at offset 58 throws.
            module = binaryReader.ReadBytes(66);
            binaryReader.Close();
            fileStream.Close();
            dekModule = RC4(module, passord);
            result = enc.GetString(dekModule, 0, dekModule.Length);
            // Chars 58 to 61 must hold a four-digit number. Non-digit text makes Int32.Parse throw
            // instead of returning false. Only the value 2000 is accepted.
            version = result.Substring(58, 4);
            int i = Int32.Parse(version);
         
            if (i == 2000)
            {
             
                return true;
            }
            else
            {
              
                return false;
            }
        }

        public void StoreLicenseInfo(string appdir, string projectdir)
        {

            if (!Directory.Exists(projectdir))
            {
                Directory.CreateDirectory(projectdir);
            }
            string path = Path.Combine(projectdir, "td.td");
            // Any previous td.td is removed before a new one is written.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            // RC4 restarts its keystream on every call, so these 27 decrypted bytes equal the
            // first 27 bytes CheckModule sees.
            byte[] license = ReadLicense(appdir);
            string str = enc.GetString(license, 0, license.Length);

            // GetDevice returns null when the kernel call fails. Concatenating null appends
            // nothing, so the licence is then written without a device ID.
            string decLicenseStr = str + this.GetDevice();
            // The whole string is encrypted as one stream under the same key, so decrypting td.td
            // gives the 27 licence chars followed by the device ID.
            byte[] encLicense = RC4(decLicenseStr, passord);
            FileStream fs1 = new FileStream(path, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs1);
            bw.Write(encLicense);
            bw.Close();
            fs1.Close();
        }

        private byte[] ReadLicense(string appdir)
        {
            byte[] license = new byte[30];
            string path = Path.Combine(appdir, "tdPDA.lis");
            FileStream fs = new FileStream(path, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            // Only the first 27 bytes are read; fewer are returned if the file is shorter.
            license = br.ReadBytes(27);
            br.Close();
            fs.Close();
            license = RC4(license, passord);
            return license;
        }

        /// <summary>
        /// The input array is transformed in place and the same array is returned. An empty
        /// password or an empty input gives a one-byte zero array instead.
        /// </summary>
        private byte[] RC4(byte[] Expression, string Password)
        {
            int ap, bp, cp, b, x, t;
            byte[] nkey, finp;
            byte[] decrypt = new byte[1];
            byte y;
            int[] af = new int[256];
            


            // ************************************************ 
            //           RC4 Encryption / Decryption Algorithm   
            Encoding enc = Encoding.GetEncoding("windows-1252");

            // ************************************************ 
            //                    Local Declarations 
            // <DD><DL>Decrypt         = returned decrypted value 
            //         af[]            = Encryption table 
            //         ap              = Phase A 
            //         bp              = Phase B 
            //         cp              = Phase C 
            //         nkey            = 256 bytes of the Password 
            //         finp            = The string to Encrypt/Decrypt 
            //         x, y            = working variables 
            //         t               = temporary working variable </DL></DD> 
            // ************************************************ 
            //               Check for superflous parameter data 
            if (Password.Length == 0)
            {
                return decrypt;
            }
            if (Expression.Length == 0)
            {
                return decrypt;
            }
            //                Force shorten Password to 256 
            if (Password.Length > 256)
            {
                x = Password.Length - 256;
                nkey = enc.GetBytes(Password.Remove(256, x));
            }
            else
            {
                nkey = enc.GetBytes(Password);
            }
            // ************************************************ 
            //                     Default Initialisation 
            //         Set Encryption Table Values to Check Byte 
            for (ap = 0; ap <= 255; ap++)
            {
                af[ap] = ap;
            }
            //             Reset for key-value driven encryption 
            ap = 0;   // phase A - Control encryption phases 
            bp = 0;   // phase B - Control nkey value 
            cp = 0;   // phase C - General counter/working field 
            // 
            //          Set Key-value-driven Table Values 
            for (ap = 0; ap <= 255; ap++)
            {
                // Key scheduling: each of the 256 swaps mixes in one key byte, cycling through the
                // key.
                bp = (bp + af[ap] + nkey[ap % Password.Length]) % 256;
                y = (byte)af[ap];
                af[ap] = af[bp];
                af[bp] = y;
            }
            // ************************************************ 
            //             Reset for data encryption/decryption 
            ap = 0;    // phase A - Control encryption phases 
            bp = 0;    // phase B - Control data involved 
            cp = 0;    // phase C - General counter/working field 
            // 
            //            Encrypt/Decrypt data using passworted data 
            finp = Expression;
            for (ap = 0; ap < Expression.Length; ap++)
            {
                // Each data byte advances both indices, swaps two table entries and XORs with the
                // selected entry. Applying this twice with the same key restores the data.
                bp = (bp + 1) % 256;
                cp = (cp + af[bp]) % 256;
                y = (byte)af[bp];
                af[bp] = af[cp];
                af[cp] = y;
                t = af[(af[bp] + af[cp]) % 256];
                x = finp[ap];
                finp[ap] = (byte)(x ^ t);
            }
            decrypt = finp;
            return decrypt;
        }
        public string GetDevice()
        {
            string devID = GetDeviceID();
            return devID;
        }

        private static String GetDeviceID()
        {
            // Buffer for the HAL device-ID structure; the kernel may fill at most 256 bytes here.
            byte[] outbuff = new byte[256];
            int outsize = outbuff.Length;
            int foo = 0;
            bool res = KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outbuff, outsize, ref foo);
            // A failed call yields null rather than an exception.
            if (!res) return null;
            // Header fields are little-endian 32-bit ints at bytes 4, 12 and 16. They are offsets
            // into outbuff itself, so any offset past the 256 bytes makes the reads below throw.
            int uidOffset = BitConverter.ToInt32(outbuff, 4);
            int presetIDOffset = BitConverter.ToInt32(outbuff, 12);
            int presetIDSize = BitConverter.ToInt32(outbuff, 16);
            StringBuilder sb = new StringBuilder();
            // Formats as 8-4-4-4 hex groups with a trailing dash, e.g. "0012ABCD-0001-0002-0003-".
            // The loop then appends two hex digits per byte, so 0x0F becomes "0F".
            sb.Append(String.Format("{0:X8}-{1:X4}-{2:X4}-{3:X4}-",
            BitConverter.ToInt32(outbuff, uidOffset + 0),
            BitConverter.ToInt16(outbuff, uidOffset + 4),
            BitConverter.ToInt16(outbuff, uidOffset + 6),
            BitConverter.ToInt16(outbuff, uidOffset + 8)));
            for (int i = presetIDOffset; i < presetIDOffset + presetIDSize; i++)
            {
                sb.Append(String.Format("{0:X2}", outbuff[i]));
            }
            return sb.ToString();


        }
        

        /// <summary>Encrypts or decrypts the bytes in a given string using the given password</summary>
        /// <param name="Expression">Any string whose contents are to be encrypted or decrypted </param>
        /// <param name="Password">The key string which determines how the expression string will be encrypted or decrypted</param>
        /// <returns>The encrypted or decrypted contents of the Expression string</returns>
        private byte[] RC4(string Expression, string Password)
        {
            int ap, bp, cp, b, x, t;
            byte[] nkey, finp;
            byte y;
            int[] af = new int[256];
            Encoding enc = Encoding.GetEncoding("windows-1252");
           

            //                Force shorten Password to 256 
            if (Password.Length > 256)
            {
                x = Password.Length - 256;
                nkey = enc.GetBytes(Password.Remove(256, x));
            }
            else
            {
                nkey = enc.GetBytes(Password);
            }
            // ************************************************ 
            //                     Default Initialisation 
            //         Set Encryption Table Values to Check Byte 
            for (ap = 0; ap <= 255; ap++)
            {
                af[ap] = ap;
            }
            //             Reset for key-value driven encryption 
            ap = 0;   // phase A - Control encryption phases 
            bp = 0;   // phase B - Control nkey value 
            cp = 0;   // phase C - General counter/working field 
            // 
            //          Set Key-value-driven Table Values 
            for (ap = 0; ap <= 255; ap++)
            {
                bp = (bp + af[ap] + nkey[ap % Password.Length]) % 256;
                y = (byte)af[ap];
                af[ap] = af[bp];
                af[bp] = y;
            }
            // ************************************************ 
            //             Reset for data encryption/decryption 
            ap = 0;    // phase A - Control encryption phases 
            bp = 0;    // phase B - Control data involved 
            cp = 0;    // phase C - General counter/working field 
            // 
            //            Encrypt/Decrypt data using passworted data 
            finp = enc.GetBytes(Expression); 
            for (ap = 0; ap < Expression.Length; ap++)
            {
                bp = (bp + 1) % 256;
                cp = (cp + af[bp]) % 256;
                y = (byte)af[bp];
                af[bp] = af[cp];
                af[cp] = y;
                t = af[(af[bp] + af[cp]) % 256];
                x = finp[ap];
                finp[ap] = (byte)(x ^ t);
            }
            return finp;
        }
    }
}
