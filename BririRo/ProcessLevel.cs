namespace BririRo
{
    // The stages of an unlock, as frmDecryption's levels and the LevelSender of the packager's messages.
    enum ProcessLevel
    {
        BLOCK_FUSION_STAGE = 1,
        PACKAGING = 2,
        DECRYPTION_STAGE = 3,
        UNPACKING_STAGE = 4
    }
}
