using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.TableLock;

/// <summary>
/// Table lock record in compact XML. The element names are one or two letters, and changing them
/// breaks existing documents.
/// </summary>
[Serializable]
[XmlRoot("SQLLOCK")]
public class SqlTableLock
{
    /// <summary>
    /// Gets or sets the TableName.
    /// </summary>
    /// <value>The TableName.</value>
    [XmlElement("T")]
    public string TableName { get; set; }

    /// <summary>
    /// Gets or sets the TableParam.
    /// </summary>
    /// <value>The TableParam.</value>
    [XmlElement("P")]
    public string TableParam { get; set; }

    /// <summary>
    /// Gets or sets the LockByUser.
    /// </summary>
    /// <value>The LockByUser.</value>
    [XmlElement("U")]
    public string LockByUser { get; set; }

    /// <summary>
    /// Gets or sets the LockAtTime.
    /// </summary>
    /// <value>The LockAtTime.</value>
    [XmlElement("D")]
    public DateTime LockAtTime { get; set; } = DateTime.Now;

    /// <summary>
    /// Gets or sets the LockTimeout.
    /// </summary>
    /// <value>The LockTimeout.</value>
    [XmlElement("TU")]
    public int LockTimeout { get; set; } = 15;

    /// <summary>
    /// Gets or sets the LockedStatus.
    /// </summary>
    /// <value>The LockedStatus.</value>
    [XmlElement("L")]
    public bool IsLocked { get; set; }
}
