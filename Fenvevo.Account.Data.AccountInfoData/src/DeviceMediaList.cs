/*
 * Holds two separate string lists, paper sizes and media types, each created empty; the class
 * itself does not pair their entries by position.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class DeviceMediaList
    {

        public List<string> PaperSizes = new List<string>();
        public List<string> MediaTypes = new List<string>();

    }
}
