/*
 * Returns the text stored under a numeric key.
 */
namespace Prinevik.Mobile.Module.Tarife.Services;

public interface ITextRepository
{
    public string GetTextFromKey(int textKey);
}
