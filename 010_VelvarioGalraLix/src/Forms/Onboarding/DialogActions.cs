namespace Velvario.GalraLix.src.Forms.Onboarding
{
    /// <summary>
    /// NotSet stays 0 until the user picks one of the choices.
    /// </summary>
    public enum ObCreateNewProjectDialogActions
    {
        NotSet = 0,
        Dismiss = 1,
        Skip = 2,
        CreateWithErixAi = 3,
        CreateBlankProject = 4,
        CreateFromTemplate = 5,
    }

    public enum ObWelcomeToProjectDialogActions
    {
        NotSet = 0,
        Skip = 1,
        CreateNewProject = 2,
        OpenExistingProject = 3,
    }

    /// <summary>
    /// LoadError and GenerationError end the dialog when its page or the project generation
    /// fails; the caller then reports the error.
    /// </summary>
    public enum ObCreateWithErixDialogActions
    {
        NotSet = 0,
        Skip = 1,
        AcceptProject = 2,
        CreateBlankProject = 3,
        LoadError = 4,
        GenerationError = 5,
    }
}
