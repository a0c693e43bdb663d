namespace PencamOnAir
{
    /// <summary>
    /// Command sent through the named pipe for updating the record Ultrabar.
    /// </summary>
    public enum enRecUtbCmd
    {
        /// <summary>
        /// Values follow declaration order from zero, so new commands belong at the end to keep
        /// sender and receiver in step.
        /// </summary>
        StartScreenCam,
        StartRecording,
        PauseRecording,
        StopRecording,
        ConfigRecording,
        StartYoutube,
        PauseYoutube,
        StopYoutube,
        ConfigYoutube,
        YoutubeChannel,
        PopupScreenCamPreview,
        CloseScreenCam
    }
}
