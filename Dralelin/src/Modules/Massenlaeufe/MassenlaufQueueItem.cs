/*
 * A queued Massenlauf: its kind, parameters, database session context, the running Task, and
 * timing and status fields. The public constructor requires a kind, a session context and a task.
 * The private parameterless constructor lets Clone build copies through an object initializer.
 * Clone and ShallowClone both produce copies without the Task, and ShallowClone also drops the
 * parameters.
 */
using System.Xml.Serialization;
using Dralelin.Infrastructure.Database.UnitOfWork;
using Briraria.Diagnostics;

namespace Dralelin.Modules.Massenlaeufe;

public sealed class MassenlaufQueueItem
{
    public MassenlaufStatusMessage MassenlaufStatusMessage { get; set; }

    /// <summary>
    /// Falls back to (0, 1) when MassenlaufStatusMessage is null or its CurrentStatus is null. A
    /// non-null CurrentStatus is returned as is, including any null parts it holds.
    /// </summary>
    public (int? currentStatus, int? maxStatus) AktuellerVerarbeitungsStatus => MassenlaufStatusMessage?.CurrentStatus ?? (0, 1);

    public MassenlaufArt MassenlaufArt { get; set; }

    public MassenlaufParameter MassenlaufParameter { get; set; }

    public DateTime TimeQueued { get; set; }

    public int? StornoMassenlaufId { get; set; }

    public DateTime? TimeStarted { get; set; }

    [XmlIgnore]
    public IDatabaseSessionContext SessionContext { get; set; }

    [XmlIgnore]
    public Task<MassenlaufResult> Task { get; set; }

    public bool IsRunning { get; set; }

    public MassenlaufContainerLauf ContainerLauf { get; set; }

    public MassenlaufQueueItem(MassenlaufArt massenlaufArt, MassenlaufParameter massenlaufParameter, IDatabaseSessionContext sessionContext, DateTime timeQueued, Task<MassenlaufResult> task, int? stornoMassenlaufId = null, MassenlaufContainerLauf containerLauf = null)
    {
        // MassenlaufParameter, stornoMassenlaufId and containerLauf are not checked and may be
        // null. TimeStarted, IsRunning, Removed and MassenlaufStatusMessage keep their defaults.
        Assert.NotNull(massenlaufArt, nameof(massenlaufArt));
        Assert.NotNull(sessionContext, nameof(sessionContext));
        Assert.NotNull(task, nameof(task));

        MassenlaufArt = massenlaufArt;
        MassenlaufParameter = massenlaufParameter;
        SessionContext = sessionContext;
        TimeQueued = timeQueued;
        StornoMassenlaufId = stornoMassenlaufId;
        Task = task;
        ContainerLauf = containerLauf;
    }

    private MassenlaufQueueItem()
    {

    }

    public MassenlaufQueueItem Clone()
    {
        MassenlaufContainerLauf containerLauf = null;

        if (this.ContainerLauf != null)
        {
            // Copies only ContainerId and the retry, delay, error and EinzelStorno settings into a
            // fresh run. Its key, dates, storno flags, status info, items and navigation links
            // start at their defaults.
            containerLauf = new MassenlaufContainerLauf
            {
                ContainerId = this.ContainerLauf.ContainerId,
                AllowedRetries = this.ContainerLauf.AllowedRetries,
                ContinuneOnError = this.ContainerLauf.ContinuneOnError,
                EinzelStornoAllowed = this.ContainerLauf.EinzelStornoAllowed,
                RetryDelayInSeconds = this.ContainerLauf.RetryDelayInSeconds,
                Retries = this.ContainerLauf.Retries
            };
        }

        // Task is not copied, so the clone's Task is null. MassenlaufArt, MassenlaufParameter,
        // SessionContext and MassenlaufStatusMessage are the same instances the original holds.
        return new MassenlaufQueueItem
        {
            MassenlaufArt = MassenlaufArt,
            IsRunning = IsRunning,
            TimeQueued = TimeQueued,
            StornoMassenlaufId = StornoMassenlaufId,
            TimeStarted = TimeStarted,
            MassenlaufParameter = MassenlaufParameter,
            SessionContext = SessionContext,
            Removed = Removed,
            ContainerLauf = containerLauf,
            MassenlaufStatusMessage = MassenlaufStatusMessage
        };
    }

    public MassenlaufQueueItem ShallowClone()
    {
        var clone = Clone();
        // Apart from this null parameter, the result is identical to Clone's.
        clone.MassenlaufParameter = null;

        return clone;
    }

    public bool Removed { get; set; }
}
