using GALNETIX.cls;
using System.Windows;
using System.Windows.Controls;

namespace GALNETIX.views
{
    /// <summary>
    /// Interação lógica para HomeStart.xam
    /// </summary>
    public partial class HomeStart : Grid
    {
        /// <summary>
        /// The welcome view shown at start and from Início. It has no logic of its own.
        /// </summary>
        public HomeStart()
        {
            InitializeComponent();
        }
        
    }
}
