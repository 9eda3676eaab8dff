#version 330
in vec4 fragment_color;
in float visible;
void main(){
	if(visible == 0){
		discard;
	}
	gl_FragColor=fragment_color;
}
