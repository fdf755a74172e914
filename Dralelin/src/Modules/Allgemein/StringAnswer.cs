/*
 * Holds a message with an AnswerType. The bool constructor maps true to Successful and false to
 * Error, and the empty constructor leaves Message null and Type at its default.
 */
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Allgemein;

public sealed class StringAnswer
{
    public string Message { get; set; }

    public AnswerType Type { get; set; }

    public StringAnswer()
    { }

    public StringAnswer(string message, AnswerType type)
    {
        Message = message;
        Type   = type;
    }

    public StringAnswer(string message, bool successful)
    {
        Message = message;
        Type   = successful ? AnswerType.Successful : AnswerType.Error;
    }
}
