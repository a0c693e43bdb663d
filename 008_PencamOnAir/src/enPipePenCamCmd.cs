namespace PencamOnAir
{
    /// <summary>
    /// Command sent through the named pipe.
    /// </summary>
    public enum enPipePenCamCmd
    {
        /// <summary>
        /// Members have no explicit values, so each is numbered by its position from zero;
        /// inserting or reordering changes the codes both processes must agree on.
        /// </summary>
        Exit,
        Move,
        Topmost,
        Poll,
        PollResponse,
        StartRecording,
        PauseRecording,
        StopRecording,
        ConfigOn,
        ConfigOff,
        PreviewOn,
        PreviewOff,
        WebcamOn,
        WebcamOff,
        WebcamOO, // Turn webcam on/off
        WebcamXX,
        MicOn,
        MicOff,
        MicOO, // Turn mic on/off
        MicXX,
        SnapShot, // Take a snapshot through webcam
        ResetRecordingTime,
        RecordState,
        DisableWebcam,
        ChangeScreen,
        CaptureArea
    }
}
