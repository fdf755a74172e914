/*
 * Declares an empty, memberless class in the MaaS services namespace.
 */
namespace Prinevik.Mobile.Services.MaaS;

public class PlatformClass1;
