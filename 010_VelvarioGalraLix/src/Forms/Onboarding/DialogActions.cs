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
}
