// Stand-in for the Qwizdom host program: loads a plug-in and exports a session's results through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Qwizdom.Data;
using Qwizdom.Data.Plugins;

namespace Qwizdom
{
    public static class Host
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IQwizdomDataPlugin).IsAssignableFrom(t));
            IQwizdomDataPlugin plugin = (IQwizdomDataPlugin)Activator.CreateInstance(type);
            Console.WriteLine(plugin.Name);

            string[] lines = File.ReadAllLines(args[1]);
            string[] header = lines[0].Split(',');
            ParticipantList results = new ParticipantList();
            List<Question> columns = new List<Question>();
            for (int i = 1; i < header.Length; i++)
            {
                Question question = new Question();
                (header[i] == "S" ? results.SpontaneousQuestions : results.Questions).Add(question);
                columns.Add(question);
            }
            foreach (string line in lines.Skip(1))
            {
                string[] cells = line.Split(',');
                results.Participants.Add(new Participant { ParticipantID = cells[0] });
                for (int i = 1; i < cells.Length; i++)
                {
                    columns[i - 1].Points[cells[0]] = int.Parse(cells[i]);
                }
            }
            if (plugin.CanExport)
            {
                plugin.Export(results);
            }
        }
    }
}
