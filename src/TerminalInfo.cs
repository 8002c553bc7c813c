/*
 * Row model for the terminal grid. Its three property names match the grid columns' data property
 * names, so the grid binds to them directly.
 */
using System;

namespace SelmeRex
{
    public class TerminalInfo
    {
        public Boolean Install { get; set; }
        public String BrokerName { get; set; }
        public String TerminalPath { get; set; }

        public TerminalInfo(Boolean Checked, String BrokerName, String TerminalPath)
        {
            this.Install = Checked;
            this.BrokerName = BrokerName;
            this.TerminalPath = TerminalPath;
        }

        public TerminalInfo() { }
    }
}
