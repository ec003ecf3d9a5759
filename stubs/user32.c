/* Stand-in for user32.dll's RegisterDeviceNotification (Windows): returns a handle;
 * no device message ever reaches a Mono window. */
static int handle;

void *RegisterDeviceNotification(void *recipient, void *filter, int flags)
{
    return &handle;
}
