#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.Service.Receipts {

  #region Enums
  /// <summary>
  /// Der Status eines Quittungsbelegs
  /// </summary>
  public enum ReceiptStatus {
    /// <summary>
    /// Pending - Receipt in Erstellung 
    /// </summary>
    [pbr::OriginalName("Pending")] Pending = 0,
    /// <summary>
    /// Available - Quittungsbeleg steht bereit zum Abholen
    /// </summary>
    [pbr::OriginalName("Available")] Available = 1,
    /// <summary>
    /// Sent - Quittungsbeleg wurde manuell verschickt
    /// </summary>
    [pbr::OriginalName("Sent")] Sent = 2,
    /// <summary>
    /// TransactionFailed - Transaktion fehlgeschlagen keine Generierung in die Quittung möglich
    /// </summary>
    [pbr::OriginalName("TransactionFailed")] TransactionFailed = 3,
    /// <summary>
    /// ReceiptFailed - Generierung der Quittung fehlgeschlagen und wird wiederholt versucht
    /// </summary>
    [pbr::OriginalName("ReceiptFailed")] ReceiptFailed = 4,
    /// <summary>
    /// NotFound - Fehler wenn Quittungsbeleg nicht gefunden wurde
    /// </summary>
    [pbr::OriginalName("NotFound")] NotFound = 5,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
