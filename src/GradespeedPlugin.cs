/*
 * Writes participant scores to a CSV file for a host that loads data plugins. The parameterless
 * Export asks the user for a path and passes it to the path-taking Export. That method writes one
 * row per participant: the ID, a comma, then the total score over regular and spontaneous
 * questions. CanExport reports true and CanImport false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Qwizdom.Data;
using Qwizdom.Data.Plugins;
using Qwizdom.Languages;

namespace Gradespeed
{
    public class GradespeedPlugin : IQwizdomDataPlugin
    {
        #region IPlugin Members

        public void SetLanguageCSV(ReadCsv csvLang)
        {
            throw new NotImplementedException();
        }

        public string Language
        {
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Text and ToString both return Name, so the host shows "Gradespeed" wherever it lists the
        /// plugin.
        /// </summary>
        public string Name
        {
            get
            {
                return "Gradespeed";
            }
        }

        public string Text
        {
            get
            {
                return Name;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion
        

        #region IPlugin Members

        public string SelectedFile
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public ParticipantList Import()
        {
            throw new NotImplementedException();
        }

        public ParticipantList Import(string filename)
        {
            throw new NotImplementedException();
        }

        public void Export(ParticipantList results)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // Only CSV files are offered; DefaultExt adds the extension when the user types a
                // bare name.
                saveFileDialog.Filter = "CSV Files (*.CSV)|*.CSV||";
                saveFileDialog.DefaultExt = "CSV";
                // Cancel returns before any file is created.
                if (DialogResult.Cancel == saveFileDialog.ShowDialog())
                {
                    return;
                }
                Export(results, saveFileDialog.FileName);
            }
        }

        public void Export(ParticipantList results, string filename)
        {
            List<Question> questions = results.Questions;
            List<Question> spontaneousQuestions = results.SpontaneousQuestions;

            // StreamWriter replaces an existing file, and the using block closes it even when a
            // write throws.
            using (System.IO.StreamWriter FW = new System.IO.StreamWriter(filename))
            {
                try
                {
                    foreach (Participant part in results.Participants)
                    {
                        FW.Write(part.ParticipantID);
                        FW.Write(",");
                        // Each score comes from both question lists, read once above. Example: ID
                        // 17 scoring 42 gives the line "17,42".
                        int scr = results.GetTotalScore ( questions, spontaneousQuestions, part.ParticipantID);
                        FW.Write(scr.ToString());
                        FW.Write(System.Environment.NewLine);
                    }
                }
                catch (Exception ex)
                {
                    // The exception goes to trace listeners and is rethrown with its stack intact,
                    // so the caller still sees the failure.
                    Trace.WriteLine(ex.ToString());
                    throw;
                }
            }
        }

        public bool CanExport
        {
            get
            {
                return true;
            }
        }

        public bool CanImport
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
