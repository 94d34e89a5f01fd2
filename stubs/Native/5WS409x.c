/* Stand-in for 5WS409x.dll, the Siemens code-check library of the bench PC (Form1.CheckCode, entry
   _C3IDDAC3ICheck@12), which this machine lacks. It checks nothing: it answers -1, "not checked", never 0 (valid).
   Built beside RAILMASTER.exe as lib5WS409x.so; RAILMASTER.exe.config maps the DLL and its entry to it for Mono. */
int c3i_check(const char *code, const char *first_key, const char *second_key)
{
    (void)code; (void)first_key; (void)second_key;
    return -1;
}
