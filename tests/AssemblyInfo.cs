// The engine, PlayerPrefs, PauseMenu.gameIsPaused and ChainGateInteraction's prices are static.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
