#version 330
// 参照データ(点)用頂点シェーダ
in vec3 vertex_ref_position_0;
uniform mat4 modelMat;	//モデルビュー行列
uniform mat4 viewMat;	//ビュー行列
uniform mat4 projMat;	//プロジェクション行列
void main(){
	gl_Position=projMat*viewMat*modelMat*vec4(vertex_ref_position_0,1);
}
