/*
 * Static string helpers that take apart delimiter-based strings, plus one routine that frames a
 * byte payload behind a fixed 8-byte header. The cutters search for '*' (between an address and
 * the rest of a line), '(' (the start of a bracketed name) or the last '.' (before the final
 * address part). Each returns "" when its delimiter is missing, except IPStringCut, which then
 * returns the whole input. MessageFormat writes one code byte and seven id bytes, which is as wide
 * as an IdFormat result. CutFileLength and CutSdata start scanning at index 8, the width of that
 * header.
 */
using System;
using System.Text;
using Entities;

namespace GalviVik.CommonFunction
{
    public class CommonFunction
    {
        public static string IPStringCut(string data)
        {
            string result = "";
            for (int i = 0; i < data.Length; i++)
            {

                string letter = data.Substring(i, 1);
                if (letter == "*")
                {
                    return result;
                }
                result = data.Substring(0, i + 1);
            }
            return result;
        }

        public static string HotNameStringCut(string data)
        {
            string result = "";
            for (int i = 0; i < data.Length; i++)
            {

                string letter = data.Substring(i, 1);
                if (letter == "*")
                {
                    result = data.Substring(i + 1, data.Length - (i + 1));
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the text after the first '(' with the final character dropped, assuming a
        /// closing ')'; for example "Lan (lan01)" gives "lan01".
        /// </summary>
        public static string UserNameStringCut(string data)
        {
            string result = "";
            for (int i = 0; i < data.Length; i++)
            {

                string letter = data.Substring(i, 1);
                if (letter == "(")
                {
                    result = data.Substring(i + 1, data.Length - (i + 2));
                    return result;
                }
            }
            return result;
        }

        public static string IdStringCut(string data)
        {
            string result = "";
            for (int i = data.Length; i > 0; i--)
            {

                string letter = data.Substring(i - 1, 1);
                if (letter == ".")
                {
                    result = data.Substring(i, data.Length - i);
                    break;
                }
            }

            if (result != "")
            {
                // Convert.ToInt32 throws FormatException if the text after the dot is not numeric.
                if (Convert.ToInt32(result) < 10)
                {
                    result = "00" + result;
                    return result;
                }else
                    if(Convert.ToInt32(result) < 100)
                    {
                        result = "0" + result;
                        return result;
                    }
            }

            return result;
        }


        /// <summary>
        /// Pads to seven digits; for example 42 gives "0000042". An id of 10,000,000 or more gives
        /// "0".
        /// </summary>
        public static string IdFormat(int id)
        {
            if (id < 10) return "000000" + id.ToString();
            else if (id < 100) return "00000" + id.ToString();
            else if (id < 1000) return "0000" + id.ToString();
            else if (id < 10000) return "000" + id.ToString();
            else if (id < 100000) return "00" + id.ToString();
            else if (id < 1000000) return "0" + id.ToString();
            else if (id < 10000000) return id.ToString();
            else return "0";
        }

        /// <summary>
        /// Skips the first 8 positions and returns what comes before the next '*'. Input of 8
        /// characters or fewer gives "".
        /// </summary>
        public static string CutFileLength(string data)
        {
            string result = "";
            for (int i = 8; i < data.Length; i++)
            {

                string letter = data.Substring(i, 1);
                if (letter == "*")
                {
                    result = data.Substring(8, i-8);
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns everything after the first '*' at index 8 or later, so a '*' inside the first 8
        /// positions is ignored.
        /// </summary>
        public static string CutSdata(string data)
        {
            string result = "";
            for (int i = 8; i < data.Length; i++)
            {

                string letter = data.Substring(i, 1);
                if (letter == "*")
                {
                    result = data.Substring(i+1, data.Length - (i + 1));
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// The result is length+8 bytes: byte 0 is the first UTF-8 byte of code, bytes 1–7 are the
        /// first seven UTF-8 bytes of id, and then come the first length bytes of data. For
        /// example, code "1", id "0000042" and length 3 give 11 bytes. code must not be empty, id
        /// must encode to at least 7 bytes and data must hold at least length bytes.
        /// </summary>
        public static byte[] MessageFormat(string id, string code, int length, byte[] data)
        {
            byte[] message = new byte[length + 8];
            byte[] UTF8ID = System.Text.Encoding.UTF8.GetBytes(id);
            byte[] UTF8code = System.Text.Encoding.UTF8.GetBytes(code);
            message[0] = UTF8code[0];
            int i = 1;
            int j = 0;
            while (i < 8)
            {
                message[i] = UTF8ID[j];
                i++;
                j++;
            }


            i = 8;
            j = 0;
            while (j < length)
            {
                message[i] = data[j];
                i++;
                j++;
            }
            return message;

        }
    }

}
