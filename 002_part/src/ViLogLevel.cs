/// <summary>
/// Log levels from the most verbose up. ALL, VI_DEBUG, DEBUG, GM and info select the traces of
/// one family (the code tests them with ==); Debug, Info, Notice, Warning and Error are the
/// levels of the ViDebuger calls.
/// </summary>
public enum ViLogLevel
{
	ALL,
	VI_DEBUG,
	DEBUG,
	GM,
	info,
	Debug,
	Info,
	Notice,
	Warning,
	Error,
}
