using GALNETIX.cls;
using System.IO;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALNETIX.views
{
    /// <summary>
    /// Interação lógica para documento.xam
    /// </summary>
    public partial class documento : Grid
    {
        /// <summary>
        /// Each documento has its own synthesizer, and its reading is stopped when the view is
        /// replaced.
        /// </summary>
        private SpeechSynthesizer Speech = new System.Speech.Synthesis.SpeechSynthesizer();
        public documento(string texto)
        {
            InitializeComponent();
            dc.Text = texto;

            btn_voice.Click += (object o, RoutedEventArgs e) =>
            {
                Ler();
            };

            btn_voice_stop.Click += (object o, RoutedEventArgs e) =>
            {
                Stop();
            };

            // Replacing the view unloads it, and nothing could stop its reading after that. The text
            // box is read-only only while reading, and a synthesizer that never read is not started.
            Unloaded += (object o, RoutedEventArgs e) =>
            {
                if (dc.IsReadOnly)
                {
                    Stop();
                }
            };

            // SpeakCompleted also fires when speech is cancelled, so the buttons and the read-only
            // lock are reset on every finish.
            Speech.SpeakCompleted += (object o, SpeakCompletedEventArgs e) =>
            {
                Stop();
            };
        }

        private void Stop()
        {
            Speech.SpeakAsyncCancelAll();
            btn_voice.Foreground = Brushes.DarkGray;
            btn_voice_stop.Foreground = Brushes.DarkGray;
            dc.IsReadOnly = false;
        }

        /// <summary>
        /// One button cycles between three actions: if speaking, pause; if paused, resume;
        /// otherwise start reading. The text box stays read-only while speech is playing.
        /// </summary>
        private void Ler()
        {
            if (Speech.State == SynthesizerState.Speaking)
            {
                Speech.Pause();
                btn_voice.Foreground = Brushes.Gray;
                dc.IsReadOnly = false;
            }
            else if (Speech.State == SynthesizerState.Paused)
            {
                Speech.Resume();
                btn_voice.Foreground = Brushes.LimeGreen;
                btn_voice_stop.Foreground = Brushes.Red;
                dc.IsReadOnly = true;
            }
            else
            {

                // A non-empty selection is read instead of the whole text.
                if (dc.SelectedText != "")
                {
                    Speech.SpeakAsync(dc.SelectedText);
                }
                else
                {
                    Speech.SpeakAsyncCancelAll();
                    Speech.SpeakAsync(dc.Text);
                }

                dc.IsReadOnly = true;
                btn_voice.Foreground = Brushes.LimeGreen;
                btn_voice_stop.Foreground = Brushes.Red;
            }
        }
        
        private void Dc_PreviewDragOver(object sender, DragEventArgs e)
        {
            // The TextBox would refuse a dragged file, so the drop is allowed here.
            e.Effects = DragDropEffects.Copy;
            e.Handled = true;
        }

          private void Dc_Drop(object sender, DragEventArgs e)
        {
            // Taken on PreviewDrop and marked handled, so the TextBox does not paste the text too.
            e.Handled = true;
            // to get the file path when a file is dropped
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string str = (string)e.Data.GetData(DataFormats.Text);
                dc.Text=str;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped file is loaded. Its content replaces the whole text.
                if (filePaths.Length > 0)
                {

                    StreamReader arq = new StreamReader(filePaths[0]);
                    dc.Text = arq.ReadToEnd();
                    arq.Close();
                }

            }
		}
    }
}
