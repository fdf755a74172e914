/*
 * Event handler delegates with an untyped or typed sender, where the arguments may be any type
 * rather than only EventArgs.
 */
namespace Briraria;

public delegate void RelaxedEventHandler<in TEventArgs>(Object sender, TEventArgs e);
public delegate void RelaxedEventHandler<in TSender, in TEventArgs>(TSender sender, TEventArgs e);
