/*
 * Declares pairs of empty interfaces and classes, each class implementing the interface whose name
 * it carries with a leading I. None declares a member, so each class meets its interface without
 * code, and a resolved instance offers only what object itself gives. A member added to an
 * interface must also be added to its class.
 */
namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Services;

// The common services that UseCommon, UseFirebase and UserInsights register; nothing calls a
// member of them yet.

public interface INavigationService
{
}

/// <summary>
/// Stateless, with only the implicit parameterless constructor, like every class here, so a
/// container can build it without registering anything else.
/// </summary>
public class NavigationService : INavigationService
{
}

public interface IDateTimeService
{
}

public class DateTimeService : IDateTimeService
{
}

public interface IPopupService
{
}

public class PopupService : IPopupService
{
}

public interface ISecureStorageService
{
}

public class SecureStorageService : ISecureStorageService
{
}

public interface IViewModelCoreServices
{
}

public class ViewModelCoreServices : IViewModelCoreServices
{
}

public interface IDialogsService
{
}

public class DialogsService : IDialogsService
{
}

public interface IInsightsService
{
}

public class InsightsService : IInsightsService
{
}

public interface ITroubleshootingServices
{
}

public class TroubleshootingServices : ITroubleshootingServices
{
}

public interface IUserExperienceCoreServices
{
}

public class UserExperienceCoreServices : IUserExperienceCoreServices
{
}

public interface IAppCoreServices
{
}

public class AppCoreServices : IAppCoreServices
{
}

public interface IRemoteConfigService
{
}

public class RemoteConfigService : IRemoteConfigService
{
}

public interface IAnalyticsService
{
}

public class AnalyticsService : IAnalyticsService
{
}

public interface ICrashesService
{
}

public class CrashesService : ICrashesService
{
}
