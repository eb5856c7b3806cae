using System.Windows;

namespace GALNETIX
{
    /// <summary>
    /// Interação lógica para App.xam
    /// </summary>
    public partial class App : Application
    {
    }
}
