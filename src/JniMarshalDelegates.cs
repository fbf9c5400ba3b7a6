/*
 * Native-callable delegate types for the Java-to-managed handlers. The name encodes the signature:
 * P = IntPtr, L = object handle IntPtr, Z = bool, I = int, V = void; the last letter is the return.
 */
using System;

delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
