using System;
using RAILMASTER;

namespace Support2
{
    public class CodeGenerator2
    {
        public bool IsValid;

        public CodeGenerator2() { }

        /// <summary>
        /// Checks a device reply against the checksum rule for cmd. Unknown commands and replies of
        /// the wrong length return false. Each 4-hex-digit field is parsed into an even slot of r.
        /// Outside b0, Convert.ToByte throws on a field above FF; non-hex characters throw.
        /// </summary>
        public bool ValidateCode(string cmd, string rx, string id)
        {
            byte[] r = new byte[23];
             uint a;
            byte cs_rx=0, cs_macro=0;

            switch (cmd)
            {
                    //for b0
                case "b0":
                    if (rx.Length != 42)
                        return false;
                    // As BuildCode lays it out: the two-digit id in slot 0, four-digit fields in slots 2..8
                    // (their low byte), the XOR of those slots as the last four digits.
                    r[0] = Convert.ToByte(rx.Substring(0, 2), 16);
                    for (a = 2; a < 9; a += 2)
                        r[a] = (byte)Convert.ToUInt16(rx.Substring((int)(a * 2 - 2), 4), 16);
          
                    for (a = 0; a < 9; a += 2)
                        cs_rx ^= r[a];
                    
                    if (cs_rx != Convert.ToUInt16(rx.Substring(38, 4), 16))
                        return false;
                    return true;

                    //for b2
                case "b2":
                    if (rx.Length != 16)
                        return false;
                    // Four four-digit fields side by side in slots 0..6; the last is the XOR of the others.
                    for (a = 0; a < 8; a += 2)
                        r[a] = Convert.ToByte(rx.Substring((int)(a * 2), 4),16);
                     for (a = 0; a < 6; a += 2)
                        cs_rx ^= r[a];

                    if (cs_rx != r[6])
                        return false;
                    return true;

                    //for b4
                case "b4h":
                    if (rx.Length != 31)
                        return false;
                    // Seven four-digit fields side by side in slots 0..12; the last is the XOR of the others.
                    for (a = 0; a < 14; a += 2)
                        r[a] = Convert.ToByte(rx.Substring((int)(a * 2), 4), 16);
                    for (a = 0; a < 12; a += 2)
                        cs_rx ^= r[a];

                    if (cs_rx != r[12])
                        return false;
                    return true;

                    //for b8
                case "b8":
                    if (rx.Length != 27)
                        return false;
                    for (a = 0; a < 13; a += 2)
                        r[a] = Convert.ToByte(rx.Substring((int)(a * 4), 4), 16);
                    // b8 replies seed the XOR with the device id, so the same payload checks
                    // differently for each id.
                    cs_macro = Convert.ToByte(id, 16);
                    for (a = 0; a < 12; a += 2)
                        cs_macro ^= r[a];
                    if (cs_macro != r[12])
                        return false;
                    return true;

                default:
                    return false;
            }           
        }
        /// <summary>
        /// Builds the hex string in this order: id, payload fields of four digits each, zero
        /// padding up to length, then the checksum. Payload comes from array in reverse, every
        /// second element: lung 4 reads array[4] and then array[2].
        /// </summary>
        public string BuildCode(string cmd, int lung, string id, int[] array)
        {
            byte[] packet = new byte[23];
            c_result r = new c_result();
            r.result = true;
            r.code =  id;
                      
            byte  id_dec = Convert.ToByte(id,16);
            packet[0] = id_dec;

            byte cs_byte=0;
            byte length=0;
            switch (cmd)
            {
                    //per la scrittura ed init init
                case "b0":
                    length = 38;
                    break;
                    // per la init shot
                case "b2":
                    length = 16;
                    break;
                    //per il PD
                case "b4h":
                case "f5":
                    length = 27;
                    break;
                   //per la flash 55aa 
                case "b8":
                    length = 35;
                    break;
                
            }
            int ind=lung;
            for (int a = 0; a < lung; a += 2)
            {
                // The cast keeps the low 8 bits. packet has 23 slots, so a + 2 must stay below 23.
                packet[a + 2] = (byte)array[ind];                
                r.code+= toHex(array[ind]);
                ind-=2;
            }
            // f5 codes are never padded.
            if (cmd != "f5")
            {
                int heaDlenght = length - r.code.Length;
                if (heaDlenght > 0)
                {
                    // Adds "00" pairs until the code reaches length, rounding up for an odd gap.
                    for (int a = 2; a < heaDlenght + 2; a += 2)
                        r.code += "00";
                }
            }
            // calcola il checksum BYTE
            cs_byte = 0;
            // Only even packet slots below length/4 are XORed. For b0, 38/4 = 9 covers slots 0 to
            // 8; for b2, 16/4 = 4 covers slots 0 and 2.
            for (long b = 0; b < (length/4); b += 2)
                cs_byte ^= packet[b];
                    
            // trasforma il checksum in stringa
            string cs_string = Convert.ToString(cs_byte, 16);
            if (cs_string.Length == 1)
                cs_string = "0" + cs_string;
            if (cs_string.Length == 2)
                cs_string = "00" + cs_string;
            r.code+=(cs_string);
            r.code =r.code.ToUpper();
            
            // b8 drops the first four characters and keeps exactly length characters. A code
            // shorter than length + 4 throws.
            if (cmd == "b8")
                r.code = r.code.Substring(4, length);

            return r.code;
        }

        /// <summary>
        /// Returns the last four hex digits, zero padded: 0x1A gives 001a, 0x12345 gives 2345.
        /// </summary>
        private string toHex(int val)
        {
            string rip= Convert.ToString(val, 16);
            if (rip.Length == 2)
                rip = "00" + rip;
            while (rip.Length < 4)
                rip = "0" + rip;
            return rip.Substring(rip.Length-4,4 );          
         }


    }
}
