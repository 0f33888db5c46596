/*
 * The one opener editor shared by every job's opener tab; its DataContext is that job's opener
 * view model.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.Openers
{
    public partial class OpenerEditor : UserControl
    {
        public OpenerEditor()
        {
            InitializeComponent();
        }
    }
}
