/*
 * Bundles an output format with a payload of any type; Create is a shorthand that sets both.
 */
namespace Dralelin.Modules.Berichte;

public sealed class ReportCreationContext<T>
{
  public ReportFormat Format { get; set; }
  public T Payload { get; set; }

  public static ReportCreationContext<T> Create(ReportFormat format, T payload)
  {
    return new ReportCreationContext<T>() { Format = format, Payload = payload };
  }
}
