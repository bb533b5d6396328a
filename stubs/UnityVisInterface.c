/* Stand-in for the native vision plugin UnityVisInterface: there is no camera, so it reports a
   fixed 640 x 480 frame and its centre as the position. */
void ThreadLoop(void) {}
void TriggerShutdown(void) {}
float GetXPos(void) { return 320; }
float GetYPos(void) { return 240; }
float GetWidth(void) { return 640; }
float GetHeight(void) { return 480; }
