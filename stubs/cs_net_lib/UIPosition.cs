// Replaces cs_net_lib.UIPosition of the vendor helper library: keeps a dialog's place on screen
// between openings (per form type, for the life of the process). Written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cs_net_lib
{
    public class UIPosition
    {
        private static readonly Dictionary<Type, System.Drawing.Point> places = new Dictionary<Type, System.Drawing.Point>();

        /// <summary>
        /// Attaches to the form: on Load it goes back to where the last form of its type was closed,
        /// on FormClosing its place is stored. keepPosition false attaches nothing.
        /// </summary>
        public UIPosition(Form form, bool keepPosition)
        {
            if (!keepPosition)
                return;
            form.Load += (sender, e) =>
            {
                System.Drawing.Point place;
                if (places.TryGetValue(form.GetType(), out place))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = place;
                }
            };
            form.FormClosing += (sender, e) =>
            {
                if (form.WindowState == FormWindowState.Normal)
                    places[form.GetType()] = form.Location;
            };
        }
    }
}
