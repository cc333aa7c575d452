/* Stand-in for the native offline billing library that APayProcess imports (libsfunityoffline).
   Only the functions APayProcess declares. No payment is ever made here: pay() starts nothing and
   sends no result, and isPaid() answers 0 (not paid). There is no device setting to turn music off,
   so isMusicEnabled() answers 1. The other calls have nothing to do. */

void onInit(void *context) { }
void onExit(void *context) { }
void onExitWithUI(void *context) { }
void pay(void *context, const char *id, const char *gameObject, const char *runtimeScriptMethod) { }
int isPaid(void *context, const char *id) { return 0; }
void viewMoreGames(void *context) { }
int isMusicEnabled(void *context) { return 1; }
void onPause(void *context) { }
void onResume(void *context) { }
void setPaid(void *context, const char *id) { }
