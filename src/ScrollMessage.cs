/*
 * Wraps a single scroll text string in a plain get/set property.
 */
using System;
using System.Windows.Forms;

namespace MelneLio
{
    class ScrollMessage
    {
        private string scrollText;
        public String ScrollText
        {
            get { return scrollText; }
            set { scrollText = value; }
        }


    }
}
