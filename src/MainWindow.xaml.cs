/*
 * Main window of a text editor: the nav buttons swap the single child of _view between a HomeStart
 * page and a documento editor, and the Save and Save As buttons write the editor's text to a file.
 * The view string and the Arquivo path are the shared state. view limits saving to the editor, and
 * Arquivo decides whether Save asks for a path or overwrites without asking. Paths chosen through
 * the save dialogs are appended to the datahisto user setting, which removeIh trims before each
 * add and which is persisted at once.
 */
using GALNETIX.views;
using MaterialDesignThemes.Wpf;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GALNETIX
{
    /// <summary>
    /// Interação lógica para MainWindow.xam
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        private SpeechSynthesizer Speech = new System.Speech.Synthesis.SpeechSynthesizer();
        /// <summary>
        /// Path of the file the editor is tied to; empty means the next Save must ask for one.
        /// </summary>
        private string Arquivo = "";
        /// <summary>
        /// Either home or editar; the save handlers only act while it is editar.
        /// </summary>
        private string view = "home";

        /// <summary>
        /// Holds the same collection object as the datahisto setting, so adding here changes the
        /// setting that Settings.Save writes.
        /// </summary>
        private StringCollection ht = Properties.Settings.Default.datahisto;

        public MainWindow()
        {
            InitializeComponent();

            // The exit animation closes the window when it finishes, so the close waits for the
            // storyboard.
            Sair_BeginStoryboard.Storyboard.Completed += (object o, EventArgs e) => {
                Close();
            };

            // On first run the setting is null, so a new collection is stored in the setting and
            // ht is pointed at it again; without the second assignment ht would stay null and
            // ht.Add would have no collection.
            if (ht == null)
            {
                Properties.Settings.Default.datahisto = new System.Collections.Specialized.StringCollection();
                ht = Properties.Settings.Default.datahisto;
            }

            // The window opens on the home page.
            _view.Children.Add(new HomeStart());
        }
        /// <summary>
        /// Resets both nav buttons to the unselected grey look; callers then highlight the active
        /// one in purple.
        /// </summary>
        private void wipebutton()
        {
            _Home.Background = Brushes.Transparent;
            _Home.Foreground = new SolidColorBrush(Color.FromRgb(181, 181, 182));
            _Editar.Background = Brushes.Transparent;
            _Editar.Foreground = new SolidColorBrush(Color.FromRgb(181, 181, 182));
        }

        


        /// <summary>
        /// Replaces the current view with an editor holding valor, so the new editor is
        /// Children[0], the one GetTexto and SetTexto read. Like Editar, it has no file yet, so the
        /// next Salvar asks for one.
        /// </summary>
        public void Getdocumento(string valor)
        {
            view = "editar";
            Arquivo = "";
            documento dc = new documento(valor);
            _view.Children.Clear();

            _view.Children.Add(dc);
        }



        private void Btns_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // Clearing first makes the newly added view Children[0], which GetTexto and SetTexto
            // depend on. Abrir clears only once a file is chosen, so a cancelled dialog keeps the
            // current view and its text.
            if (btn.Name != "_abrir")
            {
                wipebutton();
                _view.Children.Clear();
            }
            if (btn.Name == "_Home")
            {
                view = "home";
                _view.Children.Add(new HomeStart());
                btn.Background = new SolidColorBrush(Color.FromRgb(103, 2, 160));
                btn.Foreground = Brushes.White;
            }
            else if (btn.Name == "_Editar")
            {
                view = "editar";
                // A new empty editor has no file, so the next Save shows the dialog.
                Arquivo = "";
                documento dc = new documento("");

                _view.Children.Add(dc);
                btn.Background = new SolidColorBrush(Color.FromRgb(103, 2, 160));
                btn.Foreground = Brushes.White;
            }
            else if (btn.Name == "_abrir")
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    if (openFileDialog.FileName != "" && openFileDialog.FileName != null)
                    {
                        view = "editar";
                        wipebutton();
                        _view.Children.Clear();

                        // Keeping the opened path makes Save overwrite this file without a dialog;
                        // opening does not add the path to the history.
                        Arquivo = openFileDialog.FileName;
                        documento dc = new documento("");

                        // The editor must be added before SetTexto, which finds it at Children[0].
                        _view.Children.Add(dc);

                        StreamReader arq = new StreamReader(Arquivo);
                        SetTexto(arq.ReadToEnd());
                        arq.Close();

                        // Abrir is not a nav button, so the Editar button is highlighted instead.
                        _Editar.Background = new SolidColorBrush(Color.FromRgb(103, 2, 160));
                        _Editar.Foreground = Brushes.White;
                    }
                }
            }
        }


        /// <summary>
        /// Only valid while view is editar: it assumes Children[0] is the documento grid and that
        /// its fourth child is the text box, and a different layout makes the casts throw.
        /// </summary>
        private string GetTexto()
        {
            Grid dp = (Grid)_view.Children[0];

            TextBox dc = (TextBox)dp.Children[3];
            return dc.Text;

        }

        /// <summary>
        /// Same layout rule as GetTexto.
        /// </summary>
        private void SetTexto(string texto)
        {
            Grid dp = (Grid)_view.Children[0];

            TextBox dc = (TextBox)dp.Children[3];
            dc.Text = texto;

        }

        private void Btn_sv_Click(object sender, RoutedEventArgs e)
        {
            if (view == "editar")
            {
                // No path yet: ask for a .txt file, record it in the history, then write; later
                // saves take the else branch.
                if (Arquivo == "")
                {
                    System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog.Filter = "texto|*.txt";
                    System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();

                    if (result == System.Windows.Forms.DialogResult.OK)
                    {


                        Arquivo = saveFileDialog.FileName;
                        // Trimming before adding: with 3 entries the oldest goes, leaving 2, and
                        // the add brings the count back to 3.
                        removeIh(3);
                        ht.Add(Arquivo);
                        // Persists the changed history at once.
                        Properties.Settings.Default.Save();

                        StreamWriter arq = new StreamWriter(saveFileDialog.FileName);

                        arq.Write(GetTexto());
                        arq.Close();
                        
                    }

                }
                else
                {
                    // Overwrites the whole file with the current text; the history is left
                    // unchanged.
                    StreamWriter arq = new StreamWriter(Arquivo);
                    arq.Write(GetTexto());
                    arq.Close();
                }
            }
        }

        /// <summary>
        /// Removes one entry, the oldest at index 0, when the history has reached limit. If the
        /// history already holds more than limit entries, it still shrinks by only one per call.
        /// </summary>
        private void removeIh(int limit)
        {
            if (ht.Count >= limit)
            {
                ht.Remove(ht[0]);
                
            } 
        }

        /// <summary>
        /// Save As always asks for a path, even when Arquivo is set; the chosen path becomes
        /// Arquivo, so plain Save writes there afterwards.
        /// </summary>
        private void Btn_sv_all_Click(object sender, RoutedEventArgs e)
        {
            if (view == "editar")
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = "texto|*.txt";
                System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Arquivo = saveFileDialog.FileName;
                    removeIh(3);
                    ht.Add(Arquivo);					
                    Properties.Settings.Default.Save();
  
                    
                    StreamWriter arq = new StreamWriter(saveFileDialog.FileName);
                    arq.Write(GetTexto());
                    arq.Close();
                }

            }
        }

        private void Card_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Begin dragging the window
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Double-clicking the card minimizes the window.
        /// </summary>
        private void Card_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
    }
}
