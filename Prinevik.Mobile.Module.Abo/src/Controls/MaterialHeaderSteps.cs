namespace Prinevik.Mobile.Module.Abo.Controls;

/// <summary>
/// Progress bar over the steps of the sale; StepStarted and StepFinished tell when a step begins and ends.
/// </summary>
public class MaterialHeaderSteps : ProgressBar
{
    public event EventHandler? StepStarted;

    public event EventHandler? StepFinished;
}
