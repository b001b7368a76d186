namespace Caldador.BlockFusionModule
{
    // Stage, StageProgress and TotalProgress of a fusion; Stage holds a Stage value.
    public class WorkProgressEventArgs : Caldador.FilePackagingModule.WorkProgressEventArgs
    {
    }

    public enum Stage
    {
        MERGE_LOCK_AND_KEY_ARRAYS,
        MERGE_IMAPS,
        FORM_BINARY_SEARCH_TREE,
        PERFORM_TDCP,
        PERFORM_CIPHERTEXT_CONVERSION
    }
}
