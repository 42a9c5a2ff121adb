/// <summary>
/// What a camera-target clip does when playback reaches its start.
/// </summary>
public enum PC2DAddOrRemoveCameraTarget
{
    AddCameraTarget,
    RemoveCameraTarget
}
