// STAND-IN for Interop.ShockwaveFlashObjects.dll, the COM interop assembly of the Flash player,
// which BririRo's loader loads beside AxInterop.ShockwaveFlashObjects.dll. Nothing here calls into it.
