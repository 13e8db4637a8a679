// Stand-in for the Qwizdom host's types: only what the plug-in and Host.cs call.
using System.Collections.Generic;
using System.Linq;

namespace Qwizdom.Data
{
    public class Question
    {
        public Dictionary<string, int> Points = new Dictionary<string, int>();
    }

    public class Participant
    {
        public string ParticipantID;
    }

    public class ParticipantList
    {
        public List<Question> Questions = new List<Question>();
        public List<Question> SpontaneousQuestions = new List<Question>();
        public List<Participant> Participants = new List<Participant>();

        public int GetTotalScore(List<Question> questions, List<Question> spontaneousQuestions, string participantID)
        {
            int total = 0;
            foreach (Question question in questions.Concat(spontaneousQuestions))
            {
                int points;
                question.Points.TryGetValue(participantID, out points);
                total += points;
            }
            return total;
        }
    }
}

namespace Qwizdom.Data.Plugins
{
    public interface IQwizdomDataPlugin
    {
        string Name { get; }
        bool CanExport { get; }
        void Export(ParticipantList results);
    }
}

namespace Qwizdom.Languages
{
    public class ReadCsv
    {
    }
}
