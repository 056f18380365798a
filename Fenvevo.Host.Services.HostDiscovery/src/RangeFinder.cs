/*
 * Expands an inclusive start-to-end address range into dotted address strings by converting each
 * end to a 32-bit integer and counting upward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Net;

namespace Fenvevo.Host.Services.HostDiscovery
{
    public class RangeFinder
    {
        public IEnumerable<String> GetIPRange(IPAddress startIP, IPAddress endIP)
        {
            uint start = ipToUint(startIP.GetAddressBytes());
            uint end = ipToUint(endIP.GetAddressBytes());

            // Lazy and inclusive of endIP; when the start is greater than the end nothing is
            // yielded.
            while (start <= end)
            {
                // reverseBytesArray flips byte order because this IPAddress constructor reads the
                // lowest byte as the first octet.
                yield return new IPAddress(reverseBytesArray(start++)).ToString();
            }
        }

        /// <summary>
        /// On a little-endian machine 0xC0A8010A gives bytes 0A 01 A8 C0, reversed to C0 A8 01 0A,
        /// read back as 0x0A01A8C0, which IPAddress prints as 192.168.1.10.
        /// </summary>
        protected uint reverseBytesArray(uint ip)
        {
            byte[] bytes = BitConverter.GetBytes(ip);
            Array.Reverse(bytes);
            return (uint)BitConverter.ToInt32(bytes, 0);
        }

        protected uint ipToUint(byte[] ipBytes)
        {
            ByteConverter bConverter = new ByteConverter();
            uint ipUint = 0;
            // Shift starts at 24 for the first octet and drops by 8 per byte, so the fourth byte
            // is added unshifted.
            int shift = 24; // indicates number of bits left for shifting

            foreach (byte b in ipBytes)
            {
                if (ipUint == 0)
                {
                    ipUint = (uint)bConverter.ConvertTo(b, typeof(uint)) << shift;
                    shift -= 8;
                    continue;
                }

                if (shift >= 8)
                {
                    ipUint += (uint)bConverter.ConvertTo(b, typeof(uint)) << shift;
                }
                else
                {
                    ipUint += (uint)bConverter.ConvertTo(b, typeof(uint));
                }
                shift -= 8;
            }

            return ipUint;
        }
    }
}
