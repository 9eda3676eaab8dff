#version 330
// 参照データ用: 単色 + 不透明度
uniform vec3 ref_color;
uniform float ref_alpha;
void main(){
	gl_FragColor=vec4(ref_color,ref_alpha);
}
