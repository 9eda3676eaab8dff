/*
 * Compiles a vertex shader and a fragment shader from text, or from files next to the executable,
 * links them into one GL program and keeps only its id. Use binds that program, and the two
 * lookups return locations in it. Both loaders call GL directly, so a GL context must be current
 * when they run.
 */
using System;
using System.IO;
using OpenTK.Graphics.OpenGL;

namespace LightViewer
{
    /// <summary>
    /// 頂点シェーダとフラグメントシェーダをリンクしたシェーダプログラム
    /// </summary>
    public class Shader
    {
        int program;

        /// <summary>
        /// Private, so every instance comes from LoadFromString and holds a program that linked.
        /// </summary>
        Shader(int program)
        {
            this.program = program;
        }

        /// <summary>
        /// パスは実行ファイルの置き場所からの相対パス(例: Shaders\\DispVS.glsl)
        /// </summary>
        public static Shader LoadFromFile(string vsPath, string fsPath)
        {
            // Paths are resolved against the application's base directory, not the working
            // directory. Backslashes become the platform separator, so the same relative path also
            // works where the separator is '/'.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            return LoadFromString(
                File.ReadAllText(Path.Combine(baseDir, vsPath.Replace('\\', Path.DirectorySeparatorChar))),
                File.ReadAllText(Path.Combine(baseDir, fsPath.Replace('\\', Path.DirectorySeparatorChar))));
        }

        /// <summary>
        /// コンパイルまたはリンクに失敗した場合はGLのログを付けて例外を投げる
        /// </summary>
        public static Shader LoadFromString(string vs, string fs)
        {
            int vsId = Compile(ShaderType.VertexShader, vs);
            int fsId = Compile(ShaderType.FragmentShader, fs);
            int prog = GL.CreateProgram();
            GL.AttachShader(prog, vsId);
            GL.AttachShader(prog, fsId);
            GL.LinkProgram(prog);
            // After linking, the program holds its own reference to the shaders, so deleting them
            // here only marks them; GL frees them along with the program.
            GL.DeleteShader(vsId);
            GL.DeleteShader(fsId);
            int status;
            GL.GetProgram(prog, GetProgramParameterName.LinkStatus, out status);
            // A status of 0 means the link failed. The log is read before the program is deleted,
            // because it cannot be read afterwards.
            if (status == 0)
            {
                string log = GL.GetProgramInfoLog(prog);
                GL.DeleteProgram(prog);
                throw new Exception("Shader link error: " + log);
            }
            return new Shader(prog);
        }

        static int Compile(ShaderType type, string src)
        {
            int id = GL.CreateShader(type);
            GL.ShaderSource(id, src);
            GL.CompileShader(id);
            int status;
            GL.GetShader(id, ShaderParameter.CompileStatus, out status);
            if (status == 0)
            {
                string log = GL.GetShaderInfoLog(id);
                GL.DeleteShader(id);
                throw new Exception(type + " compile error: " + log);
            }
            return id;
        }

        public void Use()
        {
            GL.UseProgram(program);
        }

        /// <summary>
        /// 無い(または使われていない)uniformは-1
        /// </summary>
        public int GetUniofrmLocation(string name)
        {
            return GL.GetUniformLocation(program, name);
        }

        /// <summary>
        /// 無い(または使われていない)attributeは-1
        /// </summary>
        public int GetAttributeLocation(string name)
        {
            return GL.GetAttribLocation(program, name);
        }
    }
}
