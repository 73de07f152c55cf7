/// <summary>
/// Three capture states, numbered 0 to 2: new, post-capture and post-save.
/// </summary>
internal enum CaptureMode
{
    NEW = 0,
    POST_CAPTURE = 1,
    POST_SAVE = 2
}
