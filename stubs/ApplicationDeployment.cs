// Stand-in for ClickOnce (System.Deployment.Application), compiled into the program where the
// framework lacks it (Mono, off Windows). Nothing deploys the program through ClickOnce here, so
// CurrentDeployment throws InvalidDeploymentException, as ClickOnce does for a program that it
// did not deploy.
namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }

    public sealed class ApplicationDeployment
    {
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion
        {
            get { return null; }
        }
    }
}
