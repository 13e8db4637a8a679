/*
 * Builds results by hand, has the Gradespeed plug-in export them to a temporary file, and checks
 * either the lines written back or that an exception is thrown.
 */
using System.IO;
using Gradespeed;
using Qwizdom.Data;
using Xunit;

public class ExportTests
{
    [Fact]
    public void ExportWritesEachParticipantsIdAndTotal()
    {
        Question planned = new Question();
        Question spontaneous = new Question();
        planned.Points["b"] = 2;
        planned.Points["a"] = 3;
        spontaneous.Points["b"] = 4;
        ParticipantList results = new ParticipantList();
        results.Questions.Add(planned);
        results.SpontaneousQuestions.Add(spontaneous);
        // Participants go in b then a, so the expected lines keep that order, not sorted order; b
        // totals 2 planned plus 4 spontaneous, giving 6, and a totals 3.
        results.Participants.Add(new Participant { ParticipantID = "b" });
        results.Participants.Add(new Participant { ParticipantID = "a" });
        string file = Path.GetTempFileName();

        new GradespeedPlugin().Export(results, file);

        Assert.Equal(new[] { "b,6", "a,3" }, File.ReadAllLines(file));
    }

    [Fact]
    public void ExportThrowsWhenAScoreCannotBeComputed()
    {
        ParticipantList results = new ParticipantList();
        results.Questions.Add(new Question());
        // The participant's ID is never set, so it stays null.
        results.Participants.Add(new Participant());

        Assert.ThrowsAny<System.Exception>(() => new GradespeedPlugin().Export(results, Path.GetTempFileName()));
    }
}
