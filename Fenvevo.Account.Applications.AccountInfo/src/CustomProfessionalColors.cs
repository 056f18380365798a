/*
 * Supplies a color table whose tool strip and menu strip gradient stops and tool strip border all
 * return white. A renderer built on it paints those areas flat white instead of the default shaded
 * gradient.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.AccountInfo
{
    internal sealed class CustomProfessionalColors : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin
        {
            get
            {
                return Color.White;
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return Color.White;
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return Color.White;
            }
        }

        public override Color MenuStripGradientBegin
        {
            get
            {
                return Color.White;
            }
        }

        public override Color MenuStripGradientEnd
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// With the border also white, the strip edge blends into the background rather than
        /// showing as a separate line.
        /// </summary>
        public override Color ToolStripBorder
        {
            get
            {
                return Color.White;
            }
        }
    }
}
