/*
 * One task entry in an export status: its name and an integer status value.
 */
namespace Dralelin.Modules.Gdpdu
{
    public sealed class GdpduStatusDetail
    {
        public string TaskName { get; set; }

        public int TaskStatus { get; set; }

        public GdpduStatusDetail()
        {
        }
    }
}
